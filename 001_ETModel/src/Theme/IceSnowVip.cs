/*
 * Per-role data of the 冰雪贵宾卡 theme: a plain Theme marked IShopPurchasable.
 */
namespace ETModel
{
    /// <summary>
    /// 冰雪贵宾卡
    /// </summary>
    public class IceSnowVip : Theme, IShopPurchasable
    {
        public IceSnowVip(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
