namespace ETHotfix
{
    /// <summary>
    /// The legion cup's layout: the slots the entrants take in the group stage (the top 8 head
    /// the groups, 9-16 join them) and in the final bracket (the 4 seeded winners of the groups
    /// meet the others first), the vote rounds of the final stages, the vote index (group and
    /// winner slot, as the match seeds pack them) and the vote coins paid back.
    /// </summary>
    public static class ZoneLegionCupConfig
    {
        /// <summary>
        /// The first season's start (a Monday 00:00); a season lasts a week.
        /// </summary>
        public const string StartTime = "20240701000000";

        public const int PeriodDays = 7;

        public static readonly int[] SlotOrder = { 0, 1 };

        public static readonly int[] FinalSlotOrder = { 0, 2, 4, 6, 1, 3, 5, 7 };

        /// <summary>
        /// The vote round of a final stage (1 the group stage … 5 the final).
        /// </summary>
        public static int GetFinalRound(int stage) => stage;

        public static int BuildVoteIndex(int group, int index) => (group << 6) | index;

        public static (int, int) ParseVoteIndex(int value) => (value >> 6, value & 0x3F);

        /// <summary>
        /// A right vote gets its coins back twice; a wrong one gets nothing.
        /// </summary>
        public static int GetWinVoteCoin(int num) => num * 2;

        public static int GetLoseVoteCoin(int num) => 0;
    }
}
