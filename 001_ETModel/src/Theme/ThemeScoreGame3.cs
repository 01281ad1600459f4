/*
 * Abstract base for game entities that track three separate scores. Buy and join counts, an
 * all-time join count and a long seed sit under p1 to p4. The daily, best and total values for
 * each of the three scores sit under p5 to p13. A subclass that adds fields must start at p14, as
 * ThemeMergeBigWatermelon does.
 */
namespace ETModel
{
    /// <summary>
    /// 计分小游戏（三种分数）
    /// </summary>
    public abstract class ThemeScoreGame3 : Theme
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

        public int JoinTimesAll
        {
            get { return GetInt("p3"); }
            set { SetInt("p3", value); }
        }

        /// <summary>
        /// The seed is the only long here; every other value is an int.
        /// </summary>
        public long Seed
        {
            get { return GetLong("p4"); }
            set { SetLong("p4", value); }
        }

        /// <summary>
        /// Keys are grouped by kind: daily 1 to 3 are p5 to p7, best p8 to p10 and total p11 to
        /// p13, so score n's daily key is p(4+n).
        /// </summary>
        public int DailyScore1
        {
            get { return GetInt("p5"); }
            set { SetInt("p5", value); }
        }

        public int DailyScore2
        {
            get { return GetInt("p6"); }
            set { SetInt("p6", value); }
        }

        public int DailyScore3
        {
            get { return GetInt("p7"); }
            set { SetInt("p7", value); }
        }

        public int MaxScore1
        {
            get { return GetInt("p8"); }
            set { SetInt("p8", value); }
        }

        public int MaxScore2
        {
            get { return GetInt("p9"); }
            set { SetInt("p9", value); }
        }

        public int MaxScore3
        {
            get { return GetInt("p10"); }
            set { SetInt("p10", value); }
        }

        public int TotalScore1
        {
            get { return GetInt("p11"); }
            set { SetInt("p11", value); }
        }

        public int TotalScore2
        {
            get { return GetInt("p12"); }
            set { SetInt("p12", value); }
        }

        public int TotalScore3
        {
            get { return GetInt("p13"); }
            set { SetInt("p13", value); }
        }

        protected ThemeScoreGame3(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
