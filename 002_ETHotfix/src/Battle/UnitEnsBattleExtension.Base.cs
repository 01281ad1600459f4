namespace ETHotfix
{
    public static partial class UnitEnsBattleExtension
    {
        /// <summary>
        /// The unit's battle data at a given level and quality (a home guard's units fight at the
        /// guard's level and quality, not their own).
        /// </summary>
        public static DData ExportBastData(this UnitEns self, int level, int quality)
        {
            DData data = self.ExportFull();
            data.SetInt("Level", level);
            data.SetInt("Quality", quality);
            return data;
        }
    }
}
