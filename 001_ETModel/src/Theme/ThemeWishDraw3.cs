/*
 * Third wish-pool edition, reusing the wish-draw state and its keys unchanged.
 */
namespace ETModel
{
    /// <summary>
    /// 祝愿池三期
    /// </summary>
    public class ThemeWishDraw3 : ThemeWishDraw
    {
        public ThemeWishDraw3(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
