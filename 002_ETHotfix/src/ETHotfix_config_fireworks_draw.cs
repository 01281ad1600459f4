namespace ETHotfix
{
    /// <summary>
    /// 烟花抽卡品阶
    /// </summary>
    public enum FireworksDrawQuality
    {
        /// <summary>
        /// D is 1 and S is 5; zero names no quality.
        /// </summary>
        D = 1,
        C = 2,
        B = 3,
        A = 4,
        S = 5
    }

    /// <summary>
    /// 烟花抽卡形状
    /// </summary>
    public enum FireworksDrawShape
    {
        /// <summary>
        /// Starts at 1; zero names no shape.
        /// </summary>
        Different = 1,//一空一空一空一空一空
        Pair = 2,//一对一空一空一空
        TwoPairs = 3,//两对一空
        Three = 4,//三条一空
        Four = 5, //一空四条
    }

    /// <summary>
    /// 烟花抽卡档位
    /// </summary>
    public enum FireworksDrawCardGrade
    {
        Low = 1 ,//低档
        Medium = 2 ,//中档
        High = 3 ,//高档
    }
}
