namespace ETHotfix
{
    public static partial class MathUtil
    {
        /// <summary>
        /// long 转 int，超出 int 范围的取 int 的最大/最小值（累计伤害写进 int 进度时用）。
        /// </summary>
        public static int Long2Int(long value)
        {
            if (value > int.MaxValue)
                return int.MaxValue;
            if (value < int.MinValue)
                return int.MinValue;
            return (int)value;
        }
    }
}
