namespace ETHotfix
{
    /// <summary>
    /// NoActive is 0, so a zero-initialised node is inactive.
    /// </summary>
    public class MazeInfoNodeState
    {
        /// <summary> 未激活 </summary>
        public const int NoActive = 0;
        /// <summary> 起始地 </summary>
        public const int Start = 1;
        /// <summary> 战斗增强地 </summary>
        public const int Buff = 2;
        /// <summary> 休憩地 </summary>
        public const int FreeBuff = 3;
        /// <summary> 终点地 </summary>
        public const int End = 4;
    }
}
