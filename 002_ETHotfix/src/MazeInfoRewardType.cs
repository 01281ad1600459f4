namespace ETHotfix
{
    /// <summary>
    /// Codes 1–5. Boss (5) is listed after Last (4).
    /// </summary>
    public class MazeInfoRewardType
    {
        /// <summary> 宝箱/增益库存 </summary>
        public const int Box = 1;
        /// <summary> 战斗增强地战斗（非BOSS） </summary>
        public const int Battle1 = 2;
        /// <summary> 终点地战斗（非BOSS） </summary>
        public const int Battle2 = 3;
        /// <summary> 终点地BOSS </summary>
        public const int Last = 4;
        /// <summary> 战斗增强地BOSS </summary>
        public const int Boss = 5;
    }
}
