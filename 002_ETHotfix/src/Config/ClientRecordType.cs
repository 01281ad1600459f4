namespace ETHotfix
{
    /// <summary>
    /// Record types of the unit biographies (UnitBiographyConfig).
    /// </summary>
    public static class ClientRecordType
    {
        /// <summary>
        /// A unit's biography plot unlocked (by unit id).
        /// </summary>
        public const int UnitBiographyPlot = 2401;

        /// <summary>
        /// A biography entry read (by entry id): the 轶事 record.
        /// </summary>
        public const int UnitBiographyRec = RecordKey.Biography;

        /// <summary>
        /// The hero config id recorded for a unit (by unit id), whose stars unlock the entries.
        /// </summary>
        public const int HeroConfId = 2402;
    }
}
