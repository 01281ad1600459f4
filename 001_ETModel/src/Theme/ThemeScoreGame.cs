/*
 * Abstract base for single-score game entities. It keeps buy and join counts, a long seed, daily,
 * best and total scores, total plays and a long best rank score under keys p1 to p8. A subclass
 * that adds fields must use keys past p8 to avoid overwriting these.
 */
namespace ETModel
{
    /// <summary>
    /// 计分小游戏（单一分数）
    /// </summary>
    public abstract class ThemeScoreGame : Theme
    {
        public int BuyTimes
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        public int JoinTimes
        {
            get { return GetInt("p2"); }
            set { SetInt("p2", value); }
        }

        public long Seed
        {
            get { return GetLong("p3"); }
            set { SetLong("p3", value); }
        }

        public int DailyScore
        {
            get { return GetInt("p4"); }
            set { SetInt("p4", value); }
        }

        public int MaxScore
        {
            get { return GetInt("p5"); }
            set { SetInt("p5", value); }
        }

        public int TotalScore
        {
            get { return GetInt("p6"); }
            set { SetInt("p6", value); }
        }

        public int TotalTimes
        {
            get { return GetInt("p7"); }
            set { SetInt("p7", value); }
        }

        /// <summary>
        /// Stored as a long, unlike the int scores above, through GetLong and SetLong.
        /// </summary>
        public long MaxRankScore
        {
            get { return GetLong("p8"); }
            set { SetLong("p8", value); }
        }

        protected ThemeScoreGame(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
