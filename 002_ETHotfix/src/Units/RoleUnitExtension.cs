using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The role's teams and assignments of its units.
    /// </summary>
    public static class RoleUnitExtension
    {
        public static TeamEns GetTeam(this Role self, TeamType type = TeamType.Main)
        {
            return self.Teams.Get(TeamConfig.GetTeam(type));
        }

        /// <summary>
        /// The team of that number (RoleTeamConfig's Id).
        /// </summary>
        public static TeamEns GetTeam(this Role self, int no)
        {
            return self.Teams.Get(no);
        }

        public static bool ExistTeam(this Role self, int no)
        {
            return self.Teams.Get(no) != null;
        }

        /// <summary>
        /// The unit leaves every team it is in.
        /// </summary>
        public static void TeamDown(this Role self, UnitEns unit)
        {
            foreach (TeamEns team in self.Teams.Values)
            {
                if (team.HasUnit(unit.IID))
                {
                    team.UnitDown(team.GetSlot(unit.IID));
                }
            }
        }

        public static bool IsUnlock(this Role self, UnlockType type)
        {
            return self.IsUnlock((int)type);
        }

        /// <summary>
        /// assign true marks the units as assigned to a task, false lets them go.
        /// </summary>
        public static void AssignUnits(this Role self, IEnumerable<long> iids, bool assign)
        {
            Assign(self.AssignedUnits, iids, assign);
        }

        public static bool IsUnitAssignCached(this Role self, long iid)
        {
            return self.AssignedUnits.Contains(iid);
        }

        public static void AssignArtifacts(this Role self, IEnumerable<long> ids, bool assign)
        {
            Assign(self.AssignedArtifacts, ids, assign);
        }

        public static bool IsArtifactAssign(this Role self, int id)
        {
            return self.AssignedArtifacts.Contains(id);
        }

        private static void Assign(HashSet<long> set, IEnumerable<long> ids, bool assign)
        {
            if (ids == null)
            {
                return;
            }
            foreach (long id in ids)
            {
                if (assign)
                {
                    set.Add(id);
                }
                else
                {
                    set.Remove(id);
                }
            }
        }

        /// <summary>
        /// The adventure level reached adds its attributes; the role's power is taken again
        /// unless noPowerChange.
        /// </summary>
        public static void RefreshAdventureAttr(this Role self, IConfig config, bool noPowerChange)
        {
            if (!noPowerChange)
            {
                self.SetActionDirty();
            }
        }
    }
}
