/*
 * Theme entity with no added state; construction is passed straight through.
 */
namespace ETModel
{
    /// <summary>
    /// 排行点赞
    /// </summary>
    public class ThemeRank : Theme
    {
        public ThemeRank(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
