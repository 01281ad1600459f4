/*
 * Purchasable return theme that inherits the p1 and p2 times and adds no state.
 */
namespace ETModel
{
    /// <summary>
    /// 回归充值
    /// </summary>
    public class ThemeWelcomeBackCharged : ThemeWelcomeBackBase, IShopPurchasable
    {
        public ThemeWelcomeBackCharged(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
