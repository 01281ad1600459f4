/*
 * Treats a caller's int array as packed unsigned fields of a fixed bit width, reading and writing
 * that array in place. Get and Set find a value's word by id / PerWord and its bit position by id
 * % PerWord * bits. Out-of-range ids read as 0, and writes to them are ignored.
 */
namespace ETModel
{
    /// <summary>
    /// 一段 int 数组上的分段值（同 FragmentValue32 的排法）：从 offset 起的 32 位字里每 bits 位一个值，
    /// 编号 id 的值在第 id / (32 / bits) 个字。直接改写给定的数组。
    /// </summary>
    public struct FragmentArray32
    {
        private readonly int[] m_Words;

        private readonly int m_Offset;

        private readonly int m_Bits;

        public FragmentArray32(int[] words, int bits) : this(words, 0, bits)
        {
        }

        public FragmentArray32(int[] words, int offset, int bits)
        {
            m_Words = words;
            m_Offset = offset;
            m_Bits = bits;
        }

        /// <summary>
        /// Bits 4 gives 8 values per word; bits 5 gives 6 values, leaving the 2 high bits of each
        /// word unused.
        /// </summary>
        private int PerWord => 32 / m_Bits;

        /// <summary>
        /// Built on long so the shift does not wrap; bits 4 gives 15.
        /// </summary>
        private int MaxValue => (int)((1L << m_Bits) - 1);

        /// <summary>
        /// 可用的字数。
        /// </summary>
        public int Length => m_Words == null ? 0 : System.Math.Max(0, m_Words.Length - m_Offset);

        /// <summary>
        /// 能存的值的个数。
        /// </summary>
        public int Count => Length * PerWord;

        public int Get(int id)
        {
            int index = m_Offset + id / PerWord;
            if (m_Words == null || id < 0 || index >= m_Words.Length)
            {
                return 0;
            }
            // Example with bits 4: id 9 reads word offset + 1 at shift 1 * 4. The unsigned shift
            // keeps the sign bit from spreading into the result.
            return (int)(((uint)m_Words[index] >> (id % PerWord * m_Bits)) & (uint)MaxValue);
        }

        public void Set(int id, int value)
        {
            int index = m_Offset + id / PerWord;
            if (m_Words == null || id < 0 || index >= m_Words.Length)
            {
                return;
            }
            // Values that are too large are clamped to MaxValue, so 20 in 4 bits stores 15;
            // negative values store 0.
            value = System.Math.Clamp(value, 0, MaxValue);
            int shift = id % PerWord * m_Bits;
            uint word = (uint)m_Words[index];
            // Clears only this slot's bits before ORing in the new value, so neighbouring slots
            // keep their contents.
            word = (word & ~((uint)MaxValue << shift)) | ((uint)value << shift);
            m_Words[index] = (int)word;
        }

        /// <summary>
        /// 不为 0 的值的个数。
        /// </summary>
        public int GetNonZeroCount()
        {
            int count = 0;
            for (int id = 0; id < Count; id++)
            {
                if (Get(id) != 0)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 把全部字复制到 target（按字，复制两边都有的部分）。
        /// </summary>
        public void CopyTo(ref FragmentArray32 target)
        {
            // Copies whole words, so slots line up only when both sides use the same bits; words
            // past the shorter length are left alone.
            int length = System.Math.Min(Length, target.Length);
            for (int i = 0; i < length; i++)
            {
                target.m_Words[target.m_Offset + i] = m_Words[m_Offset + i];
            }
        }
    }
}
