/*
 * Per-role data of the 烟花贵宾卡 theme: a plain Theme marked IShopPurchasable.
 */
namespace ETModel
{
    /// <summary>
    /// 烟花贵宾卡
    /// </summary>
    public class FireworksVip : Theme, IShopPurchasable
    {
        public FireworksVip(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
