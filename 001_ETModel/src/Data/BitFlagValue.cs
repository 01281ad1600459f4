namespace ETModel
{
    /// <summary>
    /// Flags by index (a claimed tier, a bought slot…) packed into one stored key: a
    /// FragmentValue whose value is 1 for a set flag. Indices count from 1.
    /// </summary>
    public class BitFlagValue : FragmentValue
    {
        public BitFlagValue(string key, int bits) : base(key, bits)
        {
        }

        protected BitFlagValue(string key, int bits, int wordBits) : base(key, bits, wordBits)
        {
        }

        public void Set(DDirtyObject owner, int index, bool flag) => Set(owner, index, flag ? 1 : 0);

        /// <summary>
        /// Sets the flag (the two-argument form the theme files call).
        /// </summary>
        public void Set(DDirtyObject owner, int index) => Set(owner, index, true);

        public bool Check(DDirtyObject owner, int index) => Get(owner, index) != 0;

        /// <summary>
        /// How many of the flags 1 to num are set.
        /// </summary>
        public int TotalTrue(DDirtyObject owner, int num)
        {
            int count = 0;
            for (int index = 1; index <= num; ++index)
                if (Check(owner, index))
                    ++count;
            return count;
        }

        /// <summary>
        /// The set flags of 1 to num: index → true.
        /// </summary>
        public DData Dump(DDirtyObject owner, int num)
        {
            DData data = new DData();
            for (int index = 1; index <= num; ++index)
                if (Check(owner, index))
                    data.SetBoolean(index.ToString(), true);
            return data;
        }

        /// <summary>
        /// The first index from start to max whose flag is not set; max + 1 when all are.
        /// </summary>
        public int FirstFalse(DDirtyObject owner, int max, int start = 1)
        {
            int index = start;
            while (index <= max && Check(owner, index))
                ++index;
            return index;
        }
    }
}
