/*
 * A theme record for a card-flip game. Per-position flip flags, card values, and per-type daily
 * and total card counts are held in BitFlagValue32 and FragmentValue32 fields under keys 0h, 0i,
 * 0j and 0l. The level, scores, times and counters live in slots p1 to p12. BuildScore folds a
 * score and the elapsed time into one ranking integer. The daily counts are wiped as a whole
 * through CardNumValue.Clear.
 */
namespace ETModel
{
    /// <summary>
    /// 嘉年华翻牌
    /// </summary>
    public class CarnivalCard : Theme
    {
        /// <summary>
        /// 翻开标记（按位置）
        /// </summary>
        public static readonly BitFlagValue32 CardFlag = new BitFlagValue32("0h", 1);
        /// <summary>
        /// 每个位置的卡牌
        /// </summary>
        public static readonly FragmentValue32 CardValue = new FragmentValue32("0i", 8);
        /// <summary>
        /// 每日各类卡牌数量（按类型+1）
        /// </summary>
        public static readonly CardNumValue DailyCardNum = new CardNumValue("0j", 16);
        /// <summary>
        /// 累计各类卡牌数量（按类型+1）
        /// </summary>
        public static readonly FragmentValue32 TotalCardNum = new FragmentValue32("0l", 16);

        /// <summary>
        /// 各类卡牌数量：每天整段清零。
        /// </summary>
        public class CardNumValue : FragmentValue32
        {
            public CardNumValue(string key, int bits) : base(key, bits)
            {
            }

            public void Clear(DDirtyObject owner)
            {
                // Removing the key drops every type's count at once, so the field reads as unset
                // afterwards.
                owner.Remove(Key);
            }
        }

        /// <summary>
        /// 排行分：分数高者在前，同分用时少者在前（分数×10000 加上 9999 减去用时秒数）。
        /// </summary>
        public static int BuildScore(int score, int elapsed)
        {
            // Clamping keeps the tie-break term within 0..9999 so it never reaches into the score
            // part. Score 12 in 30 s gives 120000 + 9969 = 129969; score 12 in 40 s gives 129959
            // and ranks lower. A negative elapsed time counts as 0.
            return score * 10000 + (9999 - System.Math.Clamp(elapsed, 0, 9999));
        }

        public int Level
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

        public int SerialTimes
        {
            get { return GetInt("p5"); }
            set { SetInt("p5", value); }
        }

        public int MaxSerialTimes
        {
            get { return GetInt("p6"); }
            set { SetInt("p6", value); }
        }

        public int BuyTimes
        {
            get { return GetInt("p7"); }
            set { SetInt("p7", value); }
        }

        public int JoinTimes
        {
            get { return GetInt("p8"); }
            set { SetInt("p8", value); }
        }

        public int MaxLevelJoinTimes
        {
            get { return GetInt("p9"); }
            set { SetInt("p9", value); }
        }

        public int DailyScore
        {
            get { return GetInt("p10"); }
            set { SetInt("p10", value); }
        }

        public int MaxScore
        {
            get { return GetInt("p11"); }
            set { SetInt("p11", value); }
        }

        public int TotalScore
        {
            get { return GetInt("p12"); }
            set { SetInt("p12", value); }
        }

        public CarnivalCard(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
