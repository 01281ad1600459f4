namespace ETHotfix
{
    /// <summary>
    /// 神器职业类型
    /// </summary>
    public enum ArtifactJobType
    {
        /// <summary>
        /// Unlike the Job_* attributes (100101 and up), these job indices start at zero.
        /// </summary>
        Sum = 0,//召唤
        Mag = 1,//法师
        Arc = 2,//弓手
        Gua = 3,//守卫
        Lea = 4,//先锋
        Sup = 5,//辅助
        Hid = 6,//隐藏
    }
}
