using System;
using System.Collections.Generic;
using System.Linq;

namespace ETModel
{
    /// <summary>
    /// Sorting by packed keys: a list is put in ascending order of a ulong score (equal scores keep
    /// their order), and a score is built from bit fields (SetSortValueBits).
    /// </summary>
    public static partial class SortHelper
    {
        /// <summary>
        /// Sorts the list by score, smallest first; items with equal scores keep their order.
        /// </summary>
        public static void SortQ<T>(this List<T> list, Func<T, ulong> score, bool stable = true)
        {
            if (list == null || list.Count <= 1)
            {
                return;
            }
            List<T> sorted = list.OrderBy(score).ToList();
            list.Clear();
            list.AddRange(sorted);
        }

        /// <summary>
        /// Sorts the list by the comparison; items that compare equal keep their order.
        /// </summary>
        public static void SortQ<T>(this List<T> list, Comparison<T> comparison)
        {
            if (list == null || list.Count <= 1)
            {
                return;
            }
            List<T> sorted = list.OrderBy(x => x, Comparer<T>.Create(comparison)).ToList();
            list.Clear();
            list.AddRange(sorted);
        }

        /// <summary>
        /// Writes value into bits [start, start + bits) of the score (cut to the field's width);
        /// with reverse the field holds its largest value less value, so larger values sort first.
        /// </summary>
        public static void SetSortValueBits(this ref ulong sortValue, int start, int bits, long value, bool reverse = false)
        {
            ulong mask = bits >= 64 ? ulong.MaxValue : (1UL << bits) - 1;
            ulong field = (ulong)value & mask;
            if (reverse)
            {
                field = mask - field;
            }
            sortValue &= ~(mask << start);
            sortValue |= field << start;
        }
    }
}
