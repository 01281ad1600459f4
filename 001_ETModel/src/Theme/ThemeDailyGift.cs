/*
 * Shop-purchasable theme entity with no state of its own beyond Theme.
 */
namespace ETModel
{
    /// <summary>
    /// 每日礼包
    /// </summary>
    public class ThemeDailyGift : Theme, IShopPurchasable
    {
        public ThemeDailyGift(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
