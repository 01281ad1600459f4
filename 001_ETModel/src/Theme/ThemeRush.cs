/*
 * Theme entity with no state; the constructor forwards to Theme unchanged.
 */
namespace ETModel
{
    /// <summary>
    /// 全服冲榜
    /// </summary>
    public class ThemeRush : Theme
    {
        public ThemeRush(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
