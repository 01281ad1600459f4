namespace ETHotfix
{
    /// <summary>
    /// None (0) means no time limit, so zero-initialised items never expire.
    /// </summary>
    public class FigureItemTimeLimitType
    {
        /// <summary>
        /// 非时限性
        /// </summary>
        public const int None = 0;
        /// <summary>
        /// 时间段
        /// </summary>
        public const int GetTime = 1;
        /// <summary>
        /// 与活动周期一致
        /// </summary>
        public const int Activity = 2;
    }
}
