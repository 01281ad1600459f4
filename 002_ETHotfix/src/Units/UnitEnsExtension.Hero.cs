namespace ETHotfix
{
    public static partial class UnitEnsExtension
    {
        /// <summary>
        /// The unit's attributes changed: its cached hero takes its grow attributes again and the
        /// role's power is taken again when the request ends.
        /// </summary>
        public static void RefreshUnitAttr(this UnitEns self)
        {
            self.Domain.CacheUnits.GetHero(self.IID)?.RefreshGrowAttr();
            self.Domain.SetActionDirty();
        }
    }
}
