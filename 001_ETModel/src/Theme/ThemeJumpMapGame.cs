/*
 * Three-score game entity that uses the inherited p1 to p13 fields unchanged.
 */
namespace ETModel
{
    /// <summary>
    /// 跳跳地图
    /// </summary>
    public class ThemeJumpMapGame : ThemeScoreGame3
    {
        public ThemeJumpMapGame(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
