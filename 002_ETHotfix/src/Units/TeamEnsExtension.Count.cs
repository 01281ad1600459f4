namespace ETHotfix
{
    public static partial class TeamEnsExtension
    {
        /// <summary>
        /// The heroes in the team.
        /// </summary>
        public static int GetHerosCount(this TeamEns self)
        {
            return self.CountUnits(unit => unit.IsHero());
        }

        /// <summary>
        /// The guards in the team (units whose class is a Guard).
        /// </summary>
        public static int GetGuardCount(this TeamEns self)
        {
            return self.CountUnits(unit => unit.Config()?.UnitType == UnitType.Guard);
        }

        /// <summary>
        /// The chargers in the team.
        /// </summary>
        public static int GetChargerCount(this TeamEns self)
        {
            return self.CountUnits(unit => unit.Config()?.UnitType == UnitType.Charger);
        }

        public static void SetShape(this TeamEns self, int shape)
        {
            self.Shape = shape;
        }

        /// <summary>
        /// The team is emptied and takes the units of slots (slot → iid), or without slots those of
        /// team from in the same slots; an iid the role does not hold is left out.
        /// </summary>
        public static void QuickTeam(this TeamEns self, TeamEns from, System.Collections.Generic.Dictionary<int, long> slots = null)
        {
            slots = new System.Collections.Generic.Dictionary<int, long>(slots ?? from.ID2Unit);
            foreach (int slot in new System.Collections.Generic.List<int>(self.ID2Unit.Keys))
            {
                self.UnitDown(slot);
            }
            Role role = self.Domain;
            foreach (var pair in slots)
            {
                UnitEns unit = role.UnitContainer.GetUnit(pair.Value) ?? role.SpecialUnit.GetSpecialUnit(pair.Value);
                if (unit != null)
                {
                    self.UnitUp(pair.Key, unit);
                }
            }
        }

        private static int CountUnits(this TeamEns self, System.Predicate<UnitEns> match)
        {
            Role role = self.Domain;
            int count = 0;
            foreach (long iid in self.IID2Slot.Keys)
            {
                UnitEns unit = role.UnitContainer.GetUnit(iid) ?? role.SpecialUnit.GetSpecialUnit(iid);
                if (unit != null && match(unit))
                {
                    ++count;
                }
            }
            return count;
        }
    }
}
