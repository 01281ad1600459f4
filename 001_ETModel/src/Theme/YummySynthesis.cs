/*
 * Food synthesis theme that reuses the third score-game theme's state with nothing added.
 */
namespace ETModel
{
    /// <summary>
    /// 美食合成
    /// </summary>
    public class YummySynthesis : ThemeScoreGame3
    {
        public YummySynthesis(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
