/*
 * Per-player Valentine quiz state kept in the base Theme's keyed storage: ten properties map to
 * keys p1 to p10 through the base typed getters and setters, and three static descriptors name
 * further keys for per-question flags, answers and question order.
 */
namespace ETModel
{
    /// <summary>
    /// 情人节问答
    /// </summary>
    public class ValentineQuestion : Theme
    {
        /// <summary>
        /// 已答题标记（按题号）
        /// </summary>
        public static readonly BitFlagValue32 QuestionFlag = new BitFlagValue32("0h", 1);
        /// <summary>
        /// 每题的答案（按题号）
        /// </summary>
        public static readonly FragmentValue32 QuestionValue = new FragmentValue32("0i", 4);
        /// <summary>
        /// 出题顺序（按序号）
        /// </summary>
        public static readonly FragmentValue32 RandomList = new FragmentValue32("0j", 8);

        /// <summary>
        /// Getter and setter share key p1; renaming one side alone would split the stored value.
        /// </summary>
        public int QuestionIndex
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        public int Score
        {
            get { return GetInt("p2"); }
            set { SetInt("p2", value); }
        }

        public long PlayTime
        {
            get { return GetLong("p3"); }
            set { SetLong("p3", value); }
        }

        public long OverTime
        {
            get { return GetLong("p4"); }
            set { SetLong("p4", value); }
        }

        public bool IsBalanced
        {
            get { return GetBoolean("p5"); }
            set { SetBoolean("p5", value); }
        }

        public int BuyTimes
        {
            get { return GetInt("p6"); }
            set { SetInt("p6", value); }
        }

        public int JoinTimes
        {
            get { return GetInt("p7"); }
            set { SetInt("p7", value); }
        }

        /// <summary>
        /// Daily, max and total scores are separate keys, and nothing in this class derives one
        /// from another, so each is set independently.
        /// </summary>
        public int DailyScore
        {
            get { return GetInt("p8"); }
            set { SetInt("p8", value); }
        }

        public int MaxScore
        {
            get { return GetInt("p9"); }
            set { SetInt("p9", value); }
        }

        public int TotalScore
        {
            get { return GetInt("p10"); }
            set { SetInt("p10", value); }
        }

        public ValentineQuestion(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
