/*
 * Purchasable return theme with only the inherited p1 and p2 values.
 */
namespace ETModel
{
    /// <summary>
    /// 回归礼包
    /// </summary>
    public class ThemeWelcomeBackGift : ThemeWelcomeBackBase, IShopPurchasable
    {
        public ThemeWelcomeBackGift(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
