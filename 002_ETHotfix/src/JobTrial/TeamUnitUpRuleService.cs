namespace ETHotfix
{
    /// <summary>
    /// The rules for putting a unit in a team's slot.
    /// </summary>
    public static class TeamUnitUpRuleService
    {
        /// <summary>
        /// A plain unit of the role (not a special or borrowed one) may stand in a team.
        /// </summary>
        public static bool CanUseInPreset(UnitEns unit)
        {
            return unit.IsNormal();
        }

        /// <summary>
        /// The unit may go into the slot of team to (coming from team from): the slot exists, the
        /// player has unlocked it and it takes the unit's kind. IsSwap: another unit holds the slot,
        /// so the two would change places.
        /// </summary>
        public static TeamUnitUpRuleResult Validate(Player player, TeamEns from, TeamEns to, UnitEns unit, int slot)
        {
            TeamUnitUpRuleResult result = new TeamUnitUpRuleResult();
            UnitSlotConfig config = UnitSlotConfigCategory.Instance.Get(slot);
            UnitConfig unitConfig = unit.Config();
            if (config == null || unitConfig == null || !player.IsSlotUnlock(slot) || !config.UnitType.Is(unitConfig.UnitType))
            {
                return result;
            }
            result.Success = true;
            result.IsSwap = to.ID2Unit.TryGetValue(slot, out long held) && held != unit.IID;
            return result;
        }
    }

    public class TeamUnitUpRuleResult
    {
        public bool Success;

        public bool IsSwap;
    }
}
