using System;

namespace ETModel
{
    /// <summary>
    /// The game server's shops: Creator makes the shop class (ShopsConfig.Entity) of a shop id.
    /// </summary>
    public class ShopComponent : SingleComponent<ShopComponent>
    {
        public Func<DContainer, string, DData, PlayShop> Creator;
    }
}
