namespace ETHotfix
{
    /// <summary>
    /// The states of the legion cup's season timer. ZoneLegionCupComponentSystem.OnTimer acts on
    /// SeasonBegin (1), FinalRace (11), SeasonFinish (15) and the done states; the first commit
    /// shows no others. A done state (20 + r) reveals vote round r (1-5: the group stage, the
    /// quarter-finals, the semi-finals, the third-place match, the final) and settles the stage it
    /// ends; votes are taken for the round that comes next.
    /// </summary>
    public static class ZoneLegionCupState
    {
        public const int SeasonBegin = 1;

        public const int FinalRace = 11;

        public const int SeasonFinish = 15;

        public const int Done = 20;

        public const int RoundCount = 5;

        public static int GetDoneState(int round) => Done + round;

        public static bool IsDone(int state) => state > Done && state <= Done + RoundCount;

        /// <summary>
        /// The vote round a done state reveals.
        /// </summary>
        public static int GetRound(int state) => IsDone(state) ? state - Done : 0;

        /// <summary>
        /// The stage a done state settles (OnRaceDone): 1 the group stage, 2 the quarter-finals,
        /// 3 the semi-finals, 4 the final with the third-place match, which both end with the
        /// last round; 0 (nothing) for the third-place round.
        /// </summary>
        public static int GetFinalRound(int state)
        {
            int round = GetRound(state);
            return round == RoundCount - 1 ? 0 : round == RoundCount ? RoundCount - 1 : round;
        }

        /// <summary>
        /// The vote round open in a state: the first once the final race is drawn, then the one
        /// after each round revealed; 0 while none is.
        /// </summary>
        public static int GetVoteRound(int state)
        {
            if (state == FinalRace)
                return 1;
            int round = GetRound(state);
            return round > 0 && round < RoundCount ? round + 1 : 0;
        }
    }
}
