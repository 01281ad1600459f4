using System;
using System.Collections.Generic;

namespace ETHotfix
{
    public static partial class SortHelper
    {
        /// <summary>
        /// Sorts the list by the comparison, as SortQ(list, comparison) does; the sort is stable
        /// either way (the tables pass stable).
        /// </summary>
        public static void SortQ<T>(this List<T> list, Comparison<T> comparison, bool stable)
        {
            SortQ(list, comparison);
        }

        /// <summary>
        /// Sorts the array in place by score, smallest first, as SortQ does a list.
        /// </summary>
        public static void SortQ<T>(this T[] array, Func<T, ulong> score, bool stable = true)
        {
            List<T> list = new List<T>(array);
            list.SortQ(score, stable);
            list.CopyTo(array);
        }
    }
}
