namespace ETHotfix
{
    /// <summary>
    /// Number helpers of the tables.
    /// </summary>
    public static partial class MathUtil
    {
        /// <summary>
        /// Ten to the power n (the scale the damage columns are given in).
        /// </summary>
        public static long Pow(int n)
        {
            long value = 1;
            for (int i = 0; i < n; ++i)
                value *= 10;
            return value;
        }
    }
}
