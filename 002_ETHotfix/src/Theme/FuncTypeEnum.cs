namespace ETHotfix
{
    /// <summary>
    /// 系统功能ID as the theme files name them; the ids are JumpType's (the unlock ids of the
    /// features).
    /// </summary>
    public enum FuncTypeEnum
    {
        /// <summary>
        /// 阵营战
        /// </summary>
        Legion_Camp = JumpType.CampWar,
    }
}
