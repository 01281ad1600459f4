namespace ETModel
{
    /// <summary>
    /// Many small counters packed into one stored key of a record: the value of id takes Bits bits
    /// of an array of 64-bit words (FragmentValue32: 32-bit words). The descriptor is static and
    /// shared; each record keeps its own words. A value is kept within 0 and 2^Bits - 1.
    /// </summary>
    public class FragmentValue
    {
        protected readonly string m_Key;

        protected readonly int m_Bits;

        private readonly int m_WordBits;

        public string Key => m_Key;

        public int Bits => m_Bits;

        public int MaxValue => (1 << m_Bits) - 1;

        public FragmentValue(string key, int bits) : this(key, bits, 64)
        {
        }

        protected FragmentValue(string key, int bits, int wordBits)
        {
            m_Key = key;
            m_Bits = bits;
            m_WordBits = wordBits;
        }

        private int PerWord => m_WordBits / m_Bits;

        public int Get(DDirtyObject owner, int id)
        {
            return Unpack(GetWord(owner, id / PerWord), id);
        }

        /// <summary>
        /// The value of id in a record's exported data.
        /// </summary>
        public int Get(DData data, int id)
        {
            int index = id / PerWord;
            long word = m_WordBits == 32 ? Word(data.QueryIntArray(m_Key, false), null, index) : Word(null, data.QueryLongArray(m_Key, false), index);
            return Unpack(word, id);
        }

        private int Unpack(long word, int id) => (int)((word >> (id % PerWord * m_Bits)) & MaxValue);

        public void Set(DDirtyObject owner, int id, int value)
        {
            value = System.Math.Clamp(value, 0, MaxValue);
            int shift = id % PerWord * m_Bits;
            long word = GetWord(owner, id / PerWord);
            SetWord(owner, id / PerWord, (word & ~((long)MaxValue << shift)) | ((long)value << shift));
        }

        public void Add(DDirtyObject owner, int id, int value) => Set(owner, id, Get(owner, id) + value);

        public void Sub(DDirtyObject owner, int id, int value) => Set(owner, id, Get(owner, id) - value);

        /// <summary>
        /// Sets the values of ids 1 to num back to 0.
        /// </summary>
        public void Clear(DDirtyObject owner, int num)
        {
            for (int id = 1; id <= num; ++id)
                if (Get(owner, id) != 0)
                    Set(owner, id, 0);
        }

        /// <summary>
        /// True when ids 1 to num all hold 0.
        /// </summary>
        public bool IsEmpty(DDirtyObject owner, int num)
        {
            for (int id = 1; id <= num; ++id)
                if (Get(owner, id) != 0)
                    return false;
            return true;
        }

        private long GetWord(DDirtyObject owner, int index)
        {
            return m_WordBits == 32 ? Word(owner.GetIntArray(m_Key), null, index) : Word(null, owner.GetLongArray(m_Key), index);
        }

        /// <summary>
        /// The word at index of the stored 32-bit (ints) or 64-bit (longs) words, 0 past their end.
        /// </summary>
        private long Word(int[] ints, long[] longs, int index)
        {
            if (m_WordBits == 32)
                return ints != null && index < ints.Length ? (uint)ints[index] : 0;
            return longs != null && index < longs.Length ? longs[index] : 0;
        }

        private void SetWord(DDirtyObject owner, int index, long value)
        {
            if (m_WordBits == 32)
            {
                int[] words = owner.GetIntArray(m_Key) ?? new int[0];
                if (index >= words.Length)
                    System.Array.Resize(ref words, index + 1);
                words[index] = (int)value;
                owner.Set(m_Key, words);
                return;
            }
            long[] longs = owner.GetLongArray(m_Key) ?? new long[0];
            if (index >= longs.Length)
                System.Array.Resize(ref longs, index + 1);
            longs[index] = value;
            owner.Set(m_Key, longs);
        }
    }
}
