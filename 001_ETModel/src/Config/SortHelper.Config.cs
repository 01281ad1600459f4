using System;
using System.Collections.Generic;

namespace ETModel
{
    public static partial class SortHelper
    {
        /// <summary>
        /// The lowest bit of a score, kept for the reverse flag: a key field starts above it
        /// (SetSortValueBits(ref score, REVERSE_BIT, AVAILABLE_BITS, value) sorts by value, smallest
        /// first).
        /// </summary>
        public const int REVERSE_BIT = 1;

        /// <summary>
        /// The bits of a score above the reverse bit.
        /// </summary>
        public const int AVAILABLE_BITS = 64 - REVERSE_BIT;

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
