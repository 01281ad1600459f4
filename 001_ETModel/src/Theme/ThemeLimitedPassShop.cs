/*
 * Shop theme subtype that adds nothing; all of its behaviour comes from ThemeShop.
 */
namespace ETModel
{
    /// <summary>
    /// 限时通行证商店
    /// </summary>
    public class ThemeLimitedPassShop : ThemeShop
    {
        public ThemeLimitedPassShop(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
