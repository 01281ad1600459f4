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
