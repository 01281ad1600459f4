/*
 * Another purchasable return theme; it adds no fields to the inherited startup and down times.
 */
namespace ETModel
{
    /// <summary>
    /// 回归专属礼包
    /// </summary>
    public class ThemeWelcomeBackOnlyGift : ThemeWelcomeBackBase, IShopPurchasable
    {
        public ThemeWelcomeBackOnlyGift(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
