using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// Bits of int and long values, bit 0 the lowest.
    /// </summary>
    public static class BitsHelper
    {
        public static bool CheckBit(this int value, int bit) => ((value >> bit) & 1) != 0;

        public static bool CheckBit(this long value, int bit) => ((value >> bit) & 1) != 0;

        public static int SetBit(int value, int bit, bool flag) => flag ? value | (1 << bit) : value & ~(1 << bit);

        public static long SetBit(long value, int bit, bool flag) => flag ? value | (1L << bit) : value & ~(1L << bit);

        public static void SetBit(ref this int value, int bit, bool flag) => value = SetBit(value, bit, flag);

        public static void SetBit(ref this long value, int bit, bool flag) => value = SetBit(value, bit, flag);

        /// <summary>
        /// The length bits from bit start.
        /// </summary>
        public static int GetBitsValue(this int value, int start, int length) => (int)(((uint)value >> start) & Mask(length));

        /// <summary>
        /// value with the length bits from bit start replaced by bits.
        /// </summary>
        public static int SetBitsValue(this int value, int start, int length, int bits)
        {
            uint mask = Mask(length) << start;
            return (int)(((uint)value & ~mask) | (((uint)bits << start) & mask));
        }

        /// <summary>
        /// How many of the 32 bits are set (flag true) or clear (flag false).
        /// </summary>
        public static int GetBitsCount(int value, bool flag)
        {
            int count = System.Numerics.BitOperations.PopCount((uint)value);
            return flag ? count : 32 - count;
        }

        private static uint Mask(int length) => length >= 32 ? uint.MaxValue : (1u << length) - 1;
    }

    public static class DictionaryHelper
    {
        /// <summary>
        /// The value under key, or default when it is missing.
        /// </summary>
        public static V GetValue<K, V>(this Dictionary<K, V> self, K key)
        {
            self.TryGetValue(key, out V value);
            return value;
        }

        /// <summary>
        /// Adds to the number under key (0 when missing).
        /// </summary>
        public static void AddValue<K>(this Dictionary<K, int> self, K key, int value)
        {
            self.TryGetValue(key, out int old);
            self[key] = old + value;
        }

        public static void AddValue<K>(this Dictionary<K, long> self, K key, long value)
        {
            self.TryGetValue(key, out long old);
            self[key] = old + value;
        }
    }

    public static class ModelUtil
    {
        /// <summary>
        /// Calls func for each element of a copy, so the set may change meanwhile; stops when func
        /// returns true.
        /// </summary>
        public static void Foreach<T>(HashSet<T> self, System.Func<T, bool> func)
        {
            foreach (T item in new List<T>(self))
                if (func(item))
                    break;
        }

        public static void Foreach<T>(HashSet<T> self, System.Action<T> func)
        {
            foreach (T item in new List<T>(self))
                func(item);
        }

        /// <summary>
        /// Calls func for each key of a copy of the keys; stops when func returns true.
        /// </summary>
        public static void Foreach<T, K>(Dictionary<T, K> self, System.Func<T, bool> func)
        {
            foreach (T key in new List<T>(self.Keys))
                if (func(key))
                    break;
        }

        public static void Foreach<T, K>(Dictionary<T, K> self, System.Action<T> func)
        {
            foreach (T key in new List<T>(self.Keys))
                func(key);
        }
    }
}
