namespace ETHotfix
{
    public static class TeamContainerExtension
    {
        /// <summary>
        /// Builds each loaded team's slot maps.
        /// </summary>
        public static void Awake(TeamContainer self)
        {
            foreach (TeamEns team in self.Values)
            {
                team.Restore();
            }
        }

        /// <summary>
        /// A new empty team no (an existing one is kept and returned).
        /// </summary>
        public static TeamEns Create(this TeamContainer self, int no)
        {
            return self.Get(no) ?? self.New(no, new DData());
        }

        /// <summary>
        /// Team no is removed (its units are left in no team); nothing happens when it is missing.
        /// </summary>
        public static void Drop(this TeamContainer self, int no)
        {
            self.Remove(no.ToString());
        }

        /// <summary>
        /// Team no takes the units of the main (PVE) team in the same slots; with create a missing
        /// team is made first, else nothing happens for it.
        /// </summary>
        public static void CopyFromPve(this TeamContainer self, int no, bool create)
        {
            TeamEns main = self.Get((int)TeamType.Main);
            TeamEns team = self.Get(no);
            if (team == null)
            {
                if (!create)
                {
                    return;
                }
                team = self.New(no, new DData());
            }
            foreach (int slot in new System.Collections.Generic.List<int>(team.ID2Unit.Keys))
            {
                team.UnitDown(slot);
            }
            if (main == null)
            {
                return;
            }
            Role role = team.Domain;
            foreach (var pair in main.ID2Unit)
            {
                UnitEns unit = role.UnitContainer.GetUnit(pair.Value) ?? role.SpecialUnit.GetSpecialUnit(pair.Value);
                if (unit != null)
                {
                    team.UnitUp(pair.Key, unit);
                }
            }
        }
    }
}
