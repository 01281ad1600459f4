/*
 * Per-role data of the 战术演练 theme, kept as keyed fields: unlock and daily refresh times as longs,
 * free, paid and bought counts, and flags for defense setup, the link guide and the hero choice.
 * It also holds a linked unit id and arrays of opponent guids, opponent ranks and read stage keys.
 */
namespace ETModel
{
    /// <summary>
    /// 战术演练
    /// </summary>
    public class TacticalTrial : Theme
    {
        public long UnlockTime
        {
            get { return GetLong("p1"); }
            set { SetLong("p1", value); }
        }

        public int FreeTimes
        {
            get { return GetInt("p3"); }
            set { SetInt("p3", value); }
        }

        public int PaidTimes
        {
            get { return GetInt("p4"); }
            set { SetInt("p4", value); }
        }

        public int BuyTimes
        {
            get { return GetInt("p5"); }
            set { SetInt("p5", value); }
        }

        /// <summary>
        /// DailyRefreshTime is stored under p2 even though it is declared after the p3 to p5
        /// counters; the key decides where it is stored, not the order of declaration.
        /// </summary>
        public long DailyRefreshTime
        {
            get { return GetLong("p2"); }
            set { SetLong("p2", value); }
        }

        public bool IsDefenseInitialized
        {
            get { return GetBoolean("p6"); }
            set { SetBoolean("p6", value); }
        }

        public bool IsLinkGuideShown
        {
            get { return GetBoolean("p7"); }
            set { SetBoolean("p7", value); }
        }

        public string LinkedUnitId
        {
            get { return GetString("p8"); }
            set { SetString("p8", value); }
        }

        public bool UseOwnHero
        {
            get { return GetBoolean("p9"); }
            set { SetBoolean("p9", value); }
        }

        public string[] OpponentGuids
        {
            // Opponent guids are read directly from DB, while the int arrays go through
            // GetIntArray; all three are written with Set.
            get { return DB.QueryStringArray("p10"); }
            set { Set("p10", value); }
        }

        public int[] OpponentRanks
        {
            get { return GetIntArray("p11"); }
            set { Set("p11", value); }
        }

        public int[] ReadStageKeys
        {
            get { return GetIntArray("p12"); }
            set { Set("p12", value); }
        }

        public TacticalTrial(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
