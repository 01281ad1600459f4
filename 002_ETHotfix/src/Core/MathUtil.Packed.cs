using System;

namespace ETHotfix
{
    public static partial class MathUtil
    {
        /// <summary>
        /// The count at position no (1: the units digit, 2: the tens…) of counts packed one decimal
        /// digit each into value.
        /// </summary>
        public static int GetNumByNo(int value, int no)
        {
            return (int)(value / Pow(no - 1) % 10);
        }

        /// <summary>
        /// value with the digit at position no replaced by num (0 to 9).
        /// </summary>
        public static int SetNumByNo(int value, int no, int num)
        {
            long scale = Pow(no - 1);
            return (int)(value - value / scale % 10 * scale + num * scale);
        }

        /// <summary>
        /// The long clamped into the range of an int.
        /// </summary>
        public static int Long2Int(long value)
        {
            return (int)Math.Clamp(value, int.MinValue, int.MaxValue);
        }
    }
}
