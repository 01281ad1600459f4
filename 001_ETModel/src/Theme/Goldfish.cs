/*
 * Per-role data of the 捞金鱼 theme: a ThemeScoreGame with a nested DData Cache document under key
 * p9.
 */
namespace ETModel
{
    /// <summary>
    /// 捞金鱼
    /// </summary>
    public class Goldfish : ThemeScoreGame
    {
        public DData Cache
        {
            get { return GetData("p9"); }
            set { Set("p9", value); }
        }

        public Goldfish(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
