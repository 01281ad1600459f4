using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The battle a player started (one a battle type): the start stores its seed and teams, the
    /// balance reads them back and has the battle process check them (BattleHelper.QueryBattle).
    /// A battle is one seed: adding with another seed starts the battle over.
    /// </summary>
    public static class PlayerBattleExtension
    {
        /// <summary>
        /// A battle of the role's team that the type's battle field names (BaseBattleField.TeamType);
        /// the check's args carry the mode's data, not the team.
        /// </summary>
        public static void AddBattle(this Player self, BattleType type, long seed)
        {
            AddBattle(self, type, seed, BattleMgr.GetTeamType(type));
        }

        /// <summary>
        /// isSelf: the team is the player's side (with the player's tactics), else the enemy.
        /// Without a team the role's team of teamType is taken; a given team is stored as a copy
        /// unless copy is false.
        /// </summary>
        public static void AddBattle(this Player self, BattleType type, long seed, TeamType teamType, bool isSelf = true, DData team = null, bool copy = true)
        {
            if (team == null)
            {
                team = self.GetTeamDb(teamType);
            }
            else if (copy)
            {
                team = team.Clone();
            }
            DData battle = GetOrAdd(self, type, seed);
            battle.SetInt("teamType", (int)teamType);
            SetTeam(self, battle, team, isSelf);
        }

        /// <summary>
        /// A team given whole (an opponent's, a built one).
        /// </summary>
        public static void AddBattle(this Player self, BattleType type, long seed, DData team, bool isSelf)
        {
            SetTeam(self, GetOrAdd(self, type, seed), team, isSelf);
        }

        /// <summary>
        /// One more team of the role on a side of the started battle (the next wave).
        /// </summary>
        public static void AddBattleTeam(this Player self, BattleType type, BattleCamp camp, TeamType teamType)
        {
            DData battle = GetBattle(self, type);
            if (battle == null)
            {
                return;
            }
            battle.QueryDataList(camp == BattleCamp.Player ? "teams" : "eteams", true).Add(self.GetTeamDb(teamType));
        }

        public static void AddBattleFills(this Player self, BattleType type, DData fills)
        {
            GetBattle(self, type)?.SetData("fill", fills);
        }

        public static void RemoveBattle(this Player self, BattleType type)
        {
            self.Battles.Remove((int)type);
        }

        /// <summary>
        /// The seed of the started battle; 0 when there is none.
        /// </summary>
        public static long GetBattleSeed(this Player self, BattleType type)
        {
            return GetBattle(self, type)?.QueryLong("seed") ?? 0;
        }

        /// <summary>
        /// The checked result of a jumped battle (BattleHelper.StartJumpBattle); null before.
        /// </summary>
        public static DData GetBattleDb(this Player self, BattleType type)
        {
            return GetBattle(self, type)?.QueryData("db");
        }

        public static void SetBattleDb(this Player self, BattleType type, DData db)
        {
            GetBattle(self, type)?.SetData("db", db);
        }

        public static DData GetBattleTeam(this Player self, BattleType type)
        {
            return GetBattle(self, type)?.QueryData("team");
        }

        public static DData GetBattleEnemy(this Player self, BattleType type)
        {
            return GetBattle(self, type)?.QueryData("eteam");
        }

        public static DData GetBattleFills(this Player self, BattleType type)
        {
            return GetBattle(self, type)?.QueryData("fill");
        }

        public static List<int> GetBattleTactics(this Player self, BattleType type)
        {
            return GetBattle(self, type)?.QueryIntList("tacticList");
        }

        /// <summary>
        /// The battle snapshot of the role's team of a type: {team: {TeamType, Shape, Power,
        /// SlotInfos: [the unit's data with Slot]}}; null when the role has no such team.
        /// </summary>
        public static DData GetTeamDb(this Player self, TeamType type)
        {
            Role role = self.Role;
            TeamEns team = role.GetTeam(type);
            if (team == null)
            {
                return null;
            }
            List<DData> slots = new List<DData>();
            foreach (KeyValuePair<int, long> pair in team.ID2Unit)
            {
                UnitEns unit = role.UnitContainer.GetUnit(pair.Value) ?? role.SpecialUnit.GetSpecialUnit(pair.Value);
                if (unit == null)
                {
                    continue;
                }
                DData info = unit.ExportFull();
                info.SetInt("Slot", pair.Key);
                slots.Add(info);
            }
            DData teamData = new DData("TeamType", (int)type, "Shape", team.Shape, "Power", team.Power);
            teamData.Set("SlotInfos", slots);
            return new DData("team", teamData);
        }

        public static DData GetBattle(this Player self, BattleType type)
        {
            return self.Battles.TryGetValue((int)type, out DData battle) ? battle : null;
        }

        /// <summary>
        /// The check's args take what the started battle holds (seed, teams, fills, tactics) over
        /// what they carry.
        /// </summary>
        public static void FillBattleArgs(this Player self, BattleType type, DData args)
        {
            DData battle = GetBattle(self, type);
            if (battle == null)
            {
                return;
            }
            args.SetLong("seed", battle.QueryLong("seed"));
            // A battle of the role's team fights that team, also when the role has none.
            if (battle.Query("teamType") != null)
            {
                args.Remove("team");
            }
            foreach (string key in new[] { "team", "eteam", "fill", "tacticList", "teams", "eteams" })
            {
                object value = battle.Query(key);
                if (value != null)
                {
                    args.Set(key, value);
                }
            }
        }

        private static DData GetOrAdd(Player self, BattleType type, long seed)
        {
            DData battle = GetBattle(self, type);
            if (battle == null || battle.QueryLong("seed") != seed)
            {
                battle = new DData("seed", seed);
                self.Battles[(int)type] = battle;
            }
            return battle;
        }

        private static void SetTeam(Player self, DData battle, DData team, bool isSelf)
        {
            if (!isSelf)
            {
                battle.SetData("eteam", team);
                return;
            }
            battle.SetData("team", team);
            battle.Set("tacticList", BattleHelper.GetTacticsList(self.Profile));
        }
    }
}
