using ETModel;

namespace ETHotfix
{
    public static class ItemEnsExtension
    {
        /// <summary>
        /// The level a level-limited box was last given at ("llb"; 0 before any).
        /// </summary>
        public static int GetLevelLimitBox(this ItemEns self)
        {
            return self.GetInt("llb");
        }

        /// <summary>
        /// The day a week card starts counting from ("wcs").
        /// </summary>
        public static void SetWeekCardStartTime(this ItemEns self, int day)
        {
            self.SetInt("wcs", day);
        }
    }
}
