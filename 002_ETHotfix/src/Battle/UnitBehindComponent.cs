using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// A back-row unit's view of the units in front of it (its team's living units of lower
    /// slots on its floor); RefreshUnits looks again.
    /// </summary>
    public class UnitBehindComponent : BattleComponent
    {
        public List<long> FrontUnits { get; } = new List<long>();

        public void RefreshUnits()
        {
            FrontUnits.Clear();
            SubUnit self = GetParent<BasicUnit>()?.Unit as SubUnit;
            TeamData team = self?.TeamData;
            if (team == null)
            {
                return;
            }
            foreach (long id in team.GetFloorUnits(self.UnitData.Floor))
            {
                SubUnit unit = BattleField.GetUnit(id, false);
                if (unit != null && unit.UnitData.Slot < self.UnitData.Slot)
                {
                    FrontUnits.Add(id);
                }
            }
        }
    }
}
