namespace ETHotfix
{
    /// <summary>
    /// Slot ids (UnitSlotConfig) the rules name.
    /// </summary>
    public static class SlotId
    {
        /// <summary>
        /// The charger's slot, among the 3xx slots of the unit kinds (Army 301, Turret 302,
        /// Armor 304).
        /// </summary>
        public const int Charge = CommonConfig.CompSlot + 2;
    }
}
