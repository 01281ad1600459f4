namespace ETHotfix
{
    /// <summary>
    /// What one draw request carries through Role.TryDraw and back: the draw counters the theme
    /// keeps (NormalTimes, SpecialTimes: they go in and come back out), the odds (Rate), the
    /// guarantee (Guard draws bring the special card, RefConfig), the record of what paid for it
    /// (SetRecord) and how a hit is told (SetExtra: the magic type of the grant, the horn, a free
    /// single draw).
    /// </summary>
    public struct DrawParam
    {
        public int NormalTimes;
        public int Rate;
        public int SpecialTimes;
        public int Guard;
        public int RefConfig;

        public int ThemeId;
        public int ItemId;
        public int ItemNum;
        public long StartTime;

        public int MagicType;
        public HornType Horn;
        public bool IsMono;

        public DrawParam(int normalTimes, int rate, int specialTimes, int guard, int refConfig)
        {
            NormalTimes = normalTimes;
            Rate = rate;
            SpecialTimes = specialTimes;
            Guard = guard;
            RefConfig = refConfig;
            ThemeId = 0;
            ItemId = 0;
            ItemNum = 0;
            StartTime = 0;
            MagicType = 0;
            Horn = default;
            IsMono = false;
        }

        public void SetRecord(int themeId, int itemId, int itemNum, long startTime)
        {
            ThemeId = themeId;
            ItemId = itemId;
            ItemNum = itemNum;
            StartTime = startTime;
        }

        public void SetExtra(int magicType, HornType horn, bool isMono)
        {
            MagicType = magicType;
            Horn = horn;
            IsMono = isMono;
        }
    }
}
