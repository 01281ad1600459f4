namespace ETHotfix
{
    public static partial class RoleSystem
    {
        extension(Role self)
        {
            /// <summary>
            /// The role's castle unit (null while it has none).
            /// </summary>
            public UnitEns Castle
            {
                get
                {
                    foreach (UnitEns unit in self.UnitContainer.Values)
                    {
                        if (unit.IsCastle())
                        {
                            return unit;
                        }
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// Puts the unit in the slot of a team's slot map (slot =&gt; iid, a TeamEns's "l").
        /// </summary>
        public static void BuildTeamSlot(DData slots, int slot, long iid)
        {
            slots.SetLong(slot.ToString(), iid);
        }

        /// <summary>
        /// A team's data holding the slot map.
        /// </summary>
        public static DData GenerateTeam(DData slots)
        {
            return new DData("l", slots);
        }
    }
}
