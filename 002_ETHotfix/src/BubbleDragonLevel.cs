namespace ETHotfix
{
    /// <summary> 气泡神龙活动HardLevel枚举 </summary>
    public class BubbleDragonLevel
    {
        /// <summary> 初级 </summary>
        public const int One = 1;
        /// <summary> 中级 </summary>
        public const int Two = 2;
        /// <summary> 高级 </summary>
        public const int Three = 3;
    }

    /// <summary> 气泡神龙活动BubbleType枚举 </summary>
    public class BubbleDragonType
    {
        /// <summary> 前左 </summary>
        public const int LeftFront = 1;
        /// <summary> 上左 </summary>
        public const int UpperLeft = 2;
        /// <summary> 上右 </summary>
        public const int UpperRight = 3;
        /// <summary> 右 </summary>
        public const int RightRight = 4;
        /// <summary> 下右 </summary>
        public const int LowerRight = 5;
        /// <summary> 下左 </summary>
        public const int LowerLeft = 6;
    }
}
