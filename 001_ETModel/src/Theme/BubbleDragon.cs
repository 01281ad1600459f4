/*
 * A ThemeScoreGame3 record with nothing added; the constructor only passes its arguments on.
 */
namespace ETModel
{
    /// <summary>
    /// 万圣泡泡龙
    /// </summary>
    public class BubbleDragon : ThemeScoreGame3
    {
        public BubbleDragon(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
