namespace ETHotfix
{
    /// <summary>
    /// Zero-based: CollectionValue is 0, so a zero value selects it.
    /// </summary>
    public class CollectionValueType
    {
        /// <summary>
        /// 追忆值
        /// </summary>
        public const int CollectionValue = 0;
        /// <summary>
        /// 核心赋能值
        /// </summary>
        public const int EngineTalent = 1;

        /// <summary>
        /// 追忆等级
        /// </summary>
        public const int CollectionLevelValue = 2;
        /// <summary>
        /// 角色无人机平均等级
        /// </summary>
        public const int DroneAverageLevelValue = 3;
        /// <summary>
        /// 角色无人机激活总等级
        /// </summary>
        public const int DroneTotalLevelValue = 4;
    }
}
