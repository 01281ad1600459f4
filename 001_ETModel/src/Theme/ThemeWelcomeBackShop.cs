/*
 * Returning-player shop theme: the shared welcome-back base with the shop-exchange interface added
 * and nothing else.
 */
namespace ETModel
{
    /// <summary>
    /// 回归商店
    /// </summary>
    public class ThemeWelcomeBackShop : ThemeWelcomeBackBase, IShopExchangeable
    {
        public ThemeWelcomeBackShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
