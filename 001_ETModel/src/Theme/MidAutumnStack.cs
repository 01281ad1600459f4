/*
 * Per-role data of the 中秋叠叠乐 theme: integer counters and scores under keys p1 to p5, plus two
 * nested DData documents, Run under p6 and Receipt under p7.
 */
namespace ETModel
{
    /// <summary>
    /// 中秋叠叠乐
    /// </summary>
    public class MidAutumnStack : Theme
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

        /// <summary>
        /// DailyScore, MaxScore and TotalScore use separate keys, so updating one leaves the others
        /// unchanged.
        /// </summary>
        public int DailyScore
        {
            get { return GetInt("p3"); }
            set { SetInt("p3", value); }
        }

        public int MaxScore
        {
            get { return GetInt("p4"); }
            set { SetInt("p4", value); }
        }

        public int TotalScore
        {
            get { return GetInt("p5"); }
            set { SetInt("p5", value); }
        }

        /// <summary>
        /// Run and Receipt hold whole sub-documents; assigning one replaces the DData stored under
        /// its key.
        /// </summary>
        public DData Run
        {
            get { return GetData("p6"); }
            set { Set("p6", value); }
        }

        public DData Receipt
        {
            get { return GetData("p7"); }
            set { Set("p7", value); }
        }

        public MidAutumnStack(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
