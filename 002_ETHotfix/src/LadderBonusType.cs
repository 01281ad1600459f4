namespace ETHotfix
{
    /// <summary>
    /// 天梯奖励类型
    /// </summary>
    public enum LadderBonusType
    {
        /// <summary>
        /// Starts at 1; a zero value matches neither reward kind.
        /// </summary>
        Day     = 1,//每日
        Season  = 2,//赛季
    }
}
