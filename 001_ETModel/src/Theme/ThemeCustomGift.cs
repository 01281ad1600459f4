/*
 * Purchasable gift entity whose player selection is a DData kept under key p1, read with GetData
 * and written with Set.
 */
namespace ETModel
{
    /// <summary>
    /// 自选礼包
    /// </summary>
    public class ThemeCustomGift : Theme, IShopPurchasable
    {
        public DData SelectCustom
        {
            get { return GetData("p1"); }
            set { Set("p1", value); }
        }

        public ThemeCustomGift(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
