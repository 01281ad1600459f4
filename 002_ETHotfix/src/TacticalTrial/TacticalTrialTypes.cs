namespace ETHotfix
{
    /// <summary>
    /// The four equipment parts, in the order a recommended set lists them.
    /// </summary>
    public enum EquipType
    {
        Weapon = 1,
        Pants = 2,
        Helmet = 3,
        Necklace = 4,
    }

    /// <summary>
    /// Kinds of battle entity a plan builds besides the role's own units; the values go on after
    /// UnitEnsType's last.
    /// </summary>
    public enum EntityType
    {
        TacticalTrialSystemHero = 13,
    }

    /// <summary>
    /// The kinds of a unit's simple relation records (the resonance slots).
    /// </summary>
    public enum UnitRelationSimpleType
    {
        SL_RESONANCE_SIMPLE = 1,
    }

    public static partial class ResonanceInfoExtension
    {
        /// <summary>
        /// The key of a relation record's slot: its kind and the slot index.
        /// </summary>
        public static string GetSlotKey(int type, int slot)
        {
            return $"{type}_{slot}";
        }
    }

    public static class TacticalTrialPlanExtension
    {
        /// <summary>
        /// The emblem worn in a unit's emblem slot (0 and 1; the unit has two), or null.
        /// </summary>
        public static EmblemEns GetEmblemEns(this UnitEns self, int slot)
        {
            long iid = slot == 0 ? self.EmblemSlot1 : slot == 1 ? self.EmblemSlot2 : 0;
            return iid > 0 ? self.Domain.Emblems.Get(iid) : null;
        }

        /// <summary>
        /// The level of the role's holy item of the unit class, 0 without one.
        /// </summary>
        public static int GetHolyItemLevel(this Player self, int unitId)
        {
            return self.Role.HolyItems.Query<HolyItemEns>(unitId.ToString())?.Level ?? 0;
        }
    }
}
