namespace ETHotfix
{
    /// <summary>
    /// 悬赏板: the role's board of tasks, and the most board points (item 1271) a player holds.
    /// </summary>
    public static class RewardBoardContainerExtension
    {
        public static void Awake(this RewardBoardContainer self)
        {
        }

        public static int GetMaxRewardBoardPoints(this Player self)
        {
            return CommonConfig.RewardBoardMaxPoints;
        }
    }
}
