namespace ETHotfix
{
    /// <summary>
    /// 统一采集位条件
    /// </summary>
    public enum GatherAssignNeedType
    {
        /// <summary>
        /// 研究员品阶
        /// </summary>
        Quality = 0,

        /// <summary>
        /// 星阶
        /// </summary>
        Star = 1,

        /// <summary>
        /// 种族
        /// </summary>
        Race = 2,

        /// <summary>
        /// 职业
        /// </summary>
        Job = 3,

        /// <summary>
        /// 形状
        /// </summary>
        Attr = 4,
    }

    /// <summary>
    /// 统一规定的研究员标签
    /// </summary>
    public enum GatherAssignTag
    {
        /// <summary>
        /// 神器
        /// </summary>
        Artifact = 0,

        /// <summary>
        /// 魔盒
        /// </summary>
        Unit = 1,

        /// <summary>
        /// 增幅器
        /// </summary>
        Mat = 2,

        /// <summary>
        /// 装备
        /// </summary>
        Res = 3,
    }
}
