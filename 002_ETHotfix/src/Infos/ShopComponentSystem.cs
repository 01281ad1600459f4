using System;

namespace ETHotfix
{
    [ObjectSystem]
    public class ShopComponentAwakeSystem : AwakeSystem<ShopComponent>
    {
        public override void Awake(ShopComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// 商店: a role's shop is of the class its ShopsConfig row names (Entity); a shop id without a
    /// row or class is not made.
    /// </summary>
    public static partial class ShopComponentSystem
    {
        public static void Awake(this ShopComponent self)
        {
            self.Creator = (container, index, db) =>
            {
                ShopsConfig config = Game.Scene.GetComponent<ConfigComponent>().Get<ShopsConfig>(int.Parse(index));
                Type type = config == null ? null : typeof(PlayShop).Assembly.GetType("ETModel." + config.Entity);
                if (type == null || !typeof(PlayShop).IsAssignableFrom(type))
                {
                    Log.Error($"商店配置错误: {index}");
                    return null;
                }
                return (PlayShop)Activator.CreateInstance(type, container, index, db);
            };
        }
    }
}
