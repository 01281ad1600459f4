namespace ETHotfix
{
    /// <summary>
    /// Normal and Advance share values 1 and 2 with LegionAidLogType NormalAid and AdvanceAid.
    /// </summary>
    public class LegionAidType
    {
        public const int None = 0;
        /// <summary>
        /// 普通援助
        /// </summary>
        public const int Normal = 1;
        /// <summary>
        /// 高级援助
        /// </summary>
        public const int Advance = 2;
    }
}
