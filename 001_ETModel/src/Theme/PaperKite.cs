/*
 * Per-role data of the 春游风筝 theme: a ThemeScoreGame with a nested DData Cache document under key
 * p9.
 */
namespace ETModel
{
    /// <summary>
    /// 春游风筝
    /// </summary>
    public class PaperKite : ThemeScoreGame
    {
        public DData Cache
        {
            get { return GetData("p9"); }
            set { Set("p9", value); }
        }

        public PaperKite(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
