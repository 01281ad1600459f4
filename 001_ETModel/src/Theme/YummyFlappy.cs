/*
 * Food flying mini-game state under p1 to p7: bought and used attempts, a stored seed, and the
 * daily, best and total scores.
 */
namespace ETModel
{
    /// <summary>
    /// 美食飞行
    /// </summary>
    public class YummyFlappy : Theme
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
        /// Seed and TotalScore use long storage through GetLong and SetLong, while the other
        /// counters are ints.
        /// </summary>
        public long Seed
        {
            get { return GetLong("p4"); }
            set { SetLong("p4", value); }
        }

        public int DailyScore
        {
            get { return GetInt("p5"); }
            set { SetInt("p5", value); }
        }

        public int MaxScore
        {
            get { return GetInt("p6"); }
            set { SetInt("p6", value); }
        }

        public long TotalScore
        {
            get { return GetLong("p7"); }
            set { SetLong("p7", value); }
        }

        public YummyFlappy(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
