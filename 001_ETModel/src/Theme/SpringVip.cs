/*
 * Per-role data of the 春节贵宾卡 theme: a plain Theme marked IShopPurchasable.
 */
namespace ETModel
{
    /// <summary>
    /// 春节贵宾卡
    /// </summary>
    public class SpringVip : Theme, IShopPurchasable
    {
        public SpringVip(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
