/*
 * Shop-purchasable theme entity; it holds no fields and only forwards construction.
 */
namespace ETModel
{
    /// <summary>
    /// 混合礼包
    /// </summary>
    public class ThemeMixed : Theme, IShopPurchasable
    {
        public ThemeMixed(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
