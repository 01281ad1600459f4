using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// Comparisons of values without boxing them (enums).
    /// </summary>
    public static class CompareUtil
    {
        public static bool Is<T>(T expected, T value)
        {
            return EqualityComparer<T>.Default.Equals(expected, value);
        }
    }
}
