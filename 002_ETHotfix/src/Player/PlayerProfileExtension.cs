namespace ETHotfix
{
    public static class PlayerProfileExtension
    {
        /// <summary>
        /// The levels the role passed: every level of the chapters before BattleChapter, and those
        /// before BattleLevel in it.
        /// </summary>
        public static void RefreshTotalPassLevel(this PlayerProfile self)
        {
            self.Domain.TotalPassLevel = SingleComponent<LevelHelper>.Instance.GetTotalLevelCount(self.BattleChapter - 1) + self.BattleLevel - 1;
        }
    }
}
