/*
 * Extension methods on JobTrialInfo covering quick team setup, team validation, the daily
 * battle-count refresh, and per-type lookups for four trial types. QuickTeam copies PvE data into
 * the two attack teams, builds a third team, then runs the hero, skill and collection auto-fill
 * helpers in that order. GetBattleTypeDay defines a four-day rotation that GetBattleType and
 * IsDoubleTeam use to find today's type. The type-switch accessors map a type of 1 to 4 onto
 * matching config tables or JobLevelN/BoxN fields; any other type gives 0, null or no change.
 * UpdateDaily and AddVipCardBattleCount share BattleCount, which they cap at 200 when adding the
 * regular grants.
 */
using ETModel;
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    public static class JobTrialInfoExtension
    {
        public static void QuickTeam(this JobTrialInfo self)
        {
            Role role = self.Domain;

            // Each CopyFromPve call is followed by reading back the matching attack team. Slot 501
            // is then emptied in that team.
            role.Player.TeamContainer.CopyFromPve(50, true);
            TeamEns tempTeam = role.GetTeam(TeamType.JobTrialAtk1);
            if (tempTeam != null)
            {
                tempTeam.UnitDown(501);
            }
            role.Player.TeamContainer.CopyFromPve(51, true);
            TeamEns tempTeam2 = role.GetTeam(TeamType.JobTrialAtk2);
            if (tempTeam2 != null)
            {
                tempTeam2.UnitDown(501);
            }
            var firstUnits = tempTeam2.GetUnitIds();
            // Takes the Army IIDs that GetPartIIDs returns for the second team's unit ids. The
            // first one, if any, is placed in slot 301 of the new team.
            var supportIIDs = role.UnitContainer.GetPartIIDs(UnitType.Army, firstUnits);
            DData data = new DData();
            RoleSystem.BuildTeamSlot(data, 10000, self.Domain.Castle.IID);
            // The third team is created under key "52" from slot data that only places the castle
            // in slot 10000.
            var team = role.Player.TeamContainer.New(52.ToString(), RoleSystem.GenerateTeam(data)) as TeamEns;
            if (supportIIDs != null && supportIIDs.Count > 0)
            {
                var temp = self.Domain.UnitContainer.GetUnit(supportIIDs[0]);
                if (temp != null)
                {
                    team.UnitUp(301, temp);
                }
            }
            // Heroes are filled before skills and collection skills; the three helpers do not read
            // each other's results.
            InitDoubleTeamHeroes(role.Player, tempTeam2, team);
            QuickSkillJob(role.Player);
            QuickCollection(role.Player);
        }

        /// <summary>
        /// Empties every hero and Reinforcements slot in both teams, then refills the hero slots
        /// with the strongest heroes. The first team is served first, so it gets the top picks.
        /// </summary>
        private static void InitDoubleTeamHeroes(Player player, TeamEns first, TeamEns second)
        {
            TeamEns[] teams = new TeamEns[] { first, second };
            for (int i = 0; i < teams.Length; i++)
            {
                TeamEns team = teams[i];
                team.SetLinkTeam(0);
                // The slots are copied to a list first, because UnitDown changes IID2Slot while
                // the loop walks it.
                List<int> oldSlots = new List<int>(team.IID2Slot.Values);
                foreach (int slot in oldSlots)
                {
                    UnitSlotConfig slotConfig = UnitSlotConfigCategory.Instance.Get(slot);
                    if (slotConfig != null && (slotConfig.IsHero || slotConfig.UnitType == UnitType.Reinforcements))
                    {
                        team.UnitDown(slot);
                    }
                }
            }

            List<UnitEns> heroUnits = new List<UnitEns>();
            // Power is worked out once per hero, so the sort comparer only reads from the
            // dictionary.
            Dictionary<long, long> powers = new Dictionary<long, long>();
            foreach (UnitEns unit in player.Role.UnitContainer.Values)
            {
                if (unit.IsHero() && TeamUnitUpRuleService.CanUseInPreset(unit))
                {
                    heroUnits.Add(unit);
                    powers.Add(unit.IID, GetInitHeroPower(player.Role, unit));
                }
            }
            // Sorted by power, highest first; equal powers fall back to the lower IID, so the
            // order is deterministic. Example: 500 comes before 300, and of two heroes at 300 the
            // smaller IID comes first.
            heroUnits.Sort((left, right) =>
            {
                int cmp = powers[right.IID].CompareTo(powers[left.IID]);
                if (cmp == 0)
                {
                    return left.IID.CompareTo(right.IID);
                }
                return cmp;
            });

            List<int> heroSlots = new List<int>();
            foreach (UnitSlotConfig slotConfig in UnitSlotConfigCategory.Instance.Values)
            {
                if (slotConfig.IsHero && player.IsSlotUnlock(slotConfig.Id))
                {
                    heroSlots.Add(slotConfig.Id);
                }
            }
            // Only unlocked hero slots are filled, in ascending slot id order.
            heroSlots.Sort();

            // Tracks UnitId rather than IID, so two copies of the same hero never end up across
            // the two teams.
            HashSet<int> usedUnitIds = new HashSet<int>();
            foreach (TeamEns team in teams)
            {
                foreach (int slot in heroSlots)
                {
                    UnitSlotConfig slotConfig = UnitSlotConfigCategory.Instance.Get(slot);
                    // Skips the slot when the team already holds the maximum number of units of
                    // that slot's type.
                    if (team.CheckFullUp(slotConfig.UnitType))
                    {
                        continue;
                    }
                    foreach (UnitEns unit in heroUnits)
                    {
                        if (usedUnitIds.Contains(unit.UnitId))
                        {
                            continue;
                        }
                        if (!slotConfig.UnitType.Is(unit.Config().UnitType))
                        {
                            continue;
                        }
                        TeamUnitUpRuleResult validated = TeamUnitUpRuleService.Validate(player, team, team, unit, slot);
                        // Only direct placements are accepted. A placement that would swap out
                        // another unit is rejected, and the next hero is tried.
                        if (validated.Success && !validated.IsSwap)
                        {
                            team.UnitUp(slot, unit);
                            usedUnitIds.Add(unit.UnitId);
                            // One hero per slot; the loop moves on to the next slot.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads a hero's power through CacheUnits. If the hero was not cached before, it is cached
        /// with 51 only for the read and removed in the finally block, so the cache is restored
        /// even when reading the power throws.
        /// </summary>
        private static long GetInitHeroPower(Role role, UnitEns unit)
        {
            bool temporary = role.CacheUnits.GetHero(unit.IID) == null;
            try
            {
                role.CacheUnits.UpCacheUnit(unit, 51, false);
                return role.CacheUnits.GetHero(unit.IID).Power.Power;
            }
            finally
            {
                if (temporary)
                {
                    role.CacheUnits.DownCacheUnit(unit, 51, false);
                }
            }
        }

        /// <summary>
        /// Returns null when the teams pass, otherwise an error key. A single battle id passes with
        /// no checks; zero ids or more than two give "Data_Error".
        /// </summary>
        public static string CheckBattleTeams(this JobTrialInfo self, int[] battleIds)
        {
            if (battleIds == null || battleIds.Length == 0 || battleIds.Length > 2)
            {
                return "Data_Error";
            }
            if (battleIds.Length == 1)
            {
                return null;
            }
            HashSet<int> usedUnitIds = new HashSet<int>();
            HashSet<long> usedIids = new HashSet<long>();
            // Walks the team types numerically from AttackA to AttackB, so those two enum values
            // must bracket the attack team types with no gaps.
            for (TeamType teamType = (TeamType)JobTrialBattleType.AttackA; (int)teamType <= (int)JobTrialBattleType.AttackB; teamType++)
            {
                TeamEns team = self.Domain.GetTeam(teamType);
                RoleTeamConfig teamConfig = RoleTeamConfigCategory.Instance.GetConfig(teamType);
                if (team == null || teamConfig == null)
                {
                    return "Data_Error";
                }
                if (teamConfig.IsLimitNum)
                {
                    // The conditional binds looser than ||. With HeroNum > 0 only the hero count
                    // is limited; otherwise the guard count and the charger count are each checked
                    // against their own limit.
                    if (teamConfig.HeroNum > 0 ? team.GetHerosCount() > teamConfig.HeroNum : team.GetGuardCount() > teamConfig.GuardNum || team.GetChargerCount() > teamConfig.ChargerNum)
                    {
                        return "Unit_Upper";
                    }
                }
                // Every team needs at least one guard.
                if (team.GetGuardCount() <= 0)
                {
                    return "Unit_GuardRequire";
                }
                foreach (var kv in team.IID2Slot)
                {
                    UnitEns unit = self.Domain.GetUnit(kv.Key);
                    if (unit == null)
                    {
                        return "Unit_NoFound";
                    }
                    if (unit.IsHero())
                    {
                        UnitSlotConfig heroSlot = UnitSlotConfigCategory.Instance.Get(kv.Value);
                        if (heroSlot == null)
                        {
                            return "Data_Error";
                        }
                        // Teams whose config sets NoAssist may not place heroes in Reinforcements
                        // slots.
                        if (teamConfig.NoAssist && heroSlot.UnitType == UnitType.Reinforcements)
                        {
                            return "Unit_Upper";
                        }
                        // HashSet.Add returns false on a repeat. A hero may therefore appear only
                        // once across both teams, whether by instance (IID) or by kind (UnitId).
                        if (!usedIids.Add(unit.IID) || !usedUnitIds.Add(unit.UnitId))
                        {
                            return "Unit_UpMulti";
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// First writes the skills of GetSkillSlots(0) index by index with 121. Then it fills up to
        /// GetShapeUnlockSlot slots with 122, using shape skills that have a level, are not already
        /// in that list, and are ordered by GetShapeSkillScoreJob.
        /// </summary>
        private static void QuickSkillJob(Player player)
        {
            int totalSlot = 0;
            var skillSlots = player.GetSkillSlots(0);
            if (skillSlots != null)
            {
                for (int i = 0; i < skillSlots.Count; i++)
                {
                    player.SetSlotSkill(i, skillSlots[i], 121);
                }
            }
            totalSlot = player.GetShapeUnlockSlot();
            if (totalSlot > 0)
            {
                List<ShapesConfig> allSkills = new List<ShapesConfig>();
                foreach (IConfig item in ShapesConfigCategory.Instance.GetAll())
                {
                    ShapesConfig config = item as ShapesConfig;
                    if (config.Skill > 0 && player.GetShapeSkillLevel(config.Skill) > 0 && !skillSlots.Contains(config.Skill))
                    {
                        allSkills.Add(config);
                    }
                }
                allSkills.SortQ(config => GetShapeSkillScoreJob(config, player), false);
                for (int i = 0; i < totalSlot; i++)
                {
                    // With fewer candidates than unlocked slots, the remaining slots are left as
                    // they were.
                    if (i >= allSkills.Count)
                        break;
                    player.SetSlotSkill(i, allSkills[i].Skill, 122);
                }
            }
        }

        /// <summary>
        /// Sort sits at bit offset 0 and the skill level at offset 7. In the packed value the level
        /// therefore outweighs Sort, which only breaks ties.
        /// </summary>
        private static ulong GetShapeSkillScoreJob(ShapesConfig config, Player player)
        {
            ulong score = 0;
            score.SetSortValueBits(0, 7, config.Sort, false);
            score.SetSortValueBits(7, 20, player.GetShapeSkillLevel(config.Skill), false);
            return score;
        }

        /// <summary>
        /// Same two-step scheme as QuickSkillJob for collection skills. Candidates come from groups
        /// with at least one star and a learned skill that is not already in the preset.
        /// </summary>
        private static void QuickCollection(Player player)
        {
            int totalSlot = 0;
            var poss = player.GetCollectionSkills(0);
            if (poss != null)
            {
                for (int i = 0; i < poss.Count; i++)
                {
                    player.SetCollectionSkill(i, poss[i], 121);
                }
            }
            totalSlot = player.GetCollectUnlockSlot();
            if (totalSlot > 0)
            {
                List<int> allSkills = new List<int>();
                foreach (CollectionGroupConfig config in CollectionGroupConfigCategory.Instance.Values)
                {
                    if (player.GetCollectionGroupStar(config.Id) > 0 && player.GetCollectionSkillLevel(config.Skill) > 0 && !poss.Contains(config.Skill))
                    {
                        allSkills.Add(config.Skill);
                    }
                }
                allSkills.SortQ(a => GetCollectionSkillScore(a, player), false);
                for (int i = 0; i < totalSlot; i++)
                {
                    if (i >= allSkills.Count)
                        break;
                    player.SetCollectionSkill(i, allSkills[i], 122);
                }
            }
        }

        /// <summary>
        /// The skill id fills the low bits and the level sits at offset 40, so the level decides
        /// first and the skill id breaks ties.
        /// </summary>
        private static ulong GetCollectionSkillScore(int skill, Player player)
        {
            ulong score = 0;
            score.SetSortValueBits(0, 30, skill, false);
            score.SetSortValueBits(40, 20, player.GetCollectionSkillLevel(skill));
            return score;
        }

        /// <summary>
        /// Does nothing while IsUnlock(160) is false, or once RefreshTime already equals or exceeds
        /// today's start. This makes repeat calls on the same day harmless.
        /// </summary>
        public static void UpdateDaily(this JobTrialInfo self)
        {
            if (!self.Domain.IsUnlock(160))
            {
                return;
            }
            int todayStart = DateMgr.Game.GetDayStartTime();
            if (self.RefreshTime >= todayStart)
            {
                return;
            }
            // The first refresh ever grants 20 battles, at most one reissue, and the card bonus,
            // with no day counting and no cap on the 20.
            if (self.RefreshTime <= 0)
            {
                self.BattleCount += 20;
                if (self.Reissue > 0)
                {
                    self.BattleCount += self.ReissueNum;
                    self.Reissue -= 1;
                }
                self.AddVipCardBattleCount();
            }
            else
            {
                self.AddVipCardBattleCount();
                // Counts the whole days between the two day starts. Example: a RefreshTime of
                // yesterday's start gives 86400 / 86400 = 1 pass.
                int day = (todayStart - self.RefreshTime) / 86400;
                for (int i = 0; i < day; i++)
                {
                    if (self.Reissue > 0)
                    {
                        // The reissue amount is added without the 200 cap, so BattleCount can go
                        // above 200 here.
                        self.BattleCount += self.ReissueNum;
                        self.Reissue -= 1;
                    }
                    // The daily 20 is granted only below 200 and then clamped. Example: 190
                    // becomes 210, which is clamped to 200.
                    if (self.BattleCount < 200)
                    {
                        self.BattleCount += 20;
                        if (self.BattleCount > 200)
                        {
                            self.BattleCount = 200;
                        }
                    }
                }
            }
            self.RefreshTime = todayStart;
        }
        /// <summary>
        /// Adds 5 while IsInHeroSpiritCard holds, only below 200 and clamped to 200. UpdateDaily
        /// calls it once per refresh, not once per missed day.
        /// </summary>
        public static void AddVipCardBattleCount(this JobTrialInfo self)
        {
            if (self.Domain.IsInHeroSpiritCard())
            {
                if (self.BattleCount < 200)
                {
                    self.BattleCount += 5;
                    if (self.BattleCount > 200)
                    {
                        self.BattleCount = 200;
                    }
                }
            }
        }
        /// <summary>
        /// Returns how many days remain until battleType (1 to 4) comes around in a four-day
        /// rotation counted from ServerDay - 36. Example: ServerDay 41 gives canUse 1, so type 2
        /// returns 0, type 4 returns 2 and type 1 returns 3. Before day 36 the remainder is
        /// negative, no type returns 0, and GetBattleType yields 0.
        /// </summary>
        public static int GetBattleTypeDay(this JobTrialInfo self, int battleType)
        {
            int day = self.Domain.Daily.ServerDay;
            int targetDay = day - 36;
            int canUse = targetDay % 4;
            int diff = battleType - 1;
            int str;
            if (diff > canUse)
            {
                str = diff - canUse;
            }
            else if (diff < canUse)
            {
                str = 4 - canUse + diff;
            }
            else
            {
                str = 0;
            }
            return str;
        }
        public static int GetBattleType(this JobTrialInfo self)
        {
            for (int type = 1; type <= 4; type++)
            {
                if (self.GetBattleTypeDay(type) == 0)
                {
                    return type;
                }
            }
            return 0;
        }
        /// <summary>
        /// Looks up the level row in the config table for the type. Returns null for an unknown
        /// type or a missing level.
        /// </summary>
        public static int[] GetBattleId(int type, int lv)
        {
            switch (type)
            {
                case 1:
                    return JobTrialBattle1ConfigCategory.Instance.Get(lv)?.Battles;
                case 2:
                    return JobTrialBattle2ConfigCategory.Instance.Get(lv)?.Battles;
                case 3:
                    return JobTrialBattle3ConfigCategory.Instance.Get(lv)?.Battles;
                case 4:
                    return JobTrialBattle4ConfigCategory.Instance.Get(lv)?.Battles;
            }
            return null;
        }
        public static long[] GetBattlePower(int type, int lv)
        {
            switch (type)
            {
                case 1:
                    return JobTrialBattle1ConfigCategory.Instance.Get(lv)?.Powers;
                case 2:
                    return JobTrialBattle2ConfigCategory.Instance.Get(lv)?.Powers;
                case 3:
                    return JobTrialBattle3ConfigCategory.Instance.Get(lv)?.Powers;
                case 4:
                    return JobTrialBattle4ConfigCategory.Instance.Get(lv)?.Powers;
            }
            return null;
        }
        public static List<BonusInfo> GetBattleReward(int type, int lv)
        {
            switch (type)
            {
                case 1:
                    return JobTrialBattle1ConfigCategory.Instance.Get(lv)?.GetBonusInfos();
                case 2:
                    return JobTrialBattle2ConfigCategory.Instance.Get(lv)?.GetBonusInfos();
                case 3:
                    return JobTrialBattle3ConfigCategory.Instance.Get(lv)?.GetBonusInfos();
                case 4:
                    return JobTrialBattle4ConfigCategory.Instance.Get(lv)?.GetBonusInfos();
            }
            return null;
        }
        /// <summary>
        /// Current cleared level for the type; 0 for a type outside 1 to 4.
        /// </summary>
        public static int GetBattleLevel(this JobTrialInfo self, int type)
        {
            switch (type)
            {
                case 1:
                    return self.JobLevel1;
                case 2:
                    return self.JobLevel2;
                case 3:
                    return self.JobLevel3;
                case 4:
                    return self.JobLevel4;
            }
            return 0;
        }
        /// <summary>
        /// A type outside 1 to 4 changes nothing.
        /// </summary>
        public static void AddBattleLevel(this JobTrialInfo self, int type)
        {
            switch (type)
            {
                case 1:
                    self.JobLevel1 += 1;
                    break;
                case 2:
                    self.JobLevel2 += 1;
                    break;
                case 3:
                    self.JobLevel3 += 1;
                    break;
                case 4:
                    self.JobLevel4 += 1;
                    break;
            }
        }
        public static int GetBoxLevel(this JobTrialInfo self, int type)
        {
            switch (type)
            {
                case 1:
                    return self.Box1;
                case 2:
                    return self.Box2;
                case 3:
                    return self.Box3;
                case 4:
                    return self.Box4;
            }
            return 0;
        }
        /// <summary>
        /// The highest box id configured for the type.
        /// </summary>
        public static int GetBoxMaxLevel(this JobTrialInfo self, int type)
        {
            switch (type)
            {
                case 1:
                    return JobTrialBox1ConfigCategory.Instance.MaxId;
                case 2:
                    return JobTrialBox2ConfigCategory.Instance.MaxId;
                case 3:
                    return JobTrialBox3ConfigCategory.Instance.MaxId;
                case 4:
                    return JobTrialBox4ConfigCategory.Instance.MaxId;
            }
            return 0;
        }
        public static List<BonusInfo> GetBoxReward(int type, int lv)
        {
            switch (type)
            {
                case 1:
                    return JobTrialBox1ConfigCategory.Instance.Get(lv)?.GetBonusInfos();
                case 2:
                    return JobTrialBox2ConfigCategory.Instance.Get(lv)?.GetBonusInfos();
                case 3:
                    return JobTrialBox3ConfigCategory.Instance.Get(lv)?.GetBonusInfos();
                case 4:
                    return JobTrialBox4ConfigCategory.Instance.Get(lv)?.GetBonusInfos();
            }
            return null;
        }
        public static void AddBoxLevel(this JobTrialInfo self, int type)
        {
            switch (type)
            {
                case 1:
                    self.Box1 += 1;
                    break;
                case 2:
                    self.Box2 += 1;
                    break;
                case 3:
                    self.Box3 += 1;
                    break;
                case 4:
                    self.Box4 += 1;
                    break;
            }
        }
        /// <summary>
        /// Returns null only when the box is unclaimed and the battle level equals lv * 5 exactly.
        /// Example with lv 2: battle level 10 passes, 11 gives "Activity_Bonused", and 9 gives
        /// "Activity_NotFinish".
        /// </summary>
        public static string CheckBox(this JobTrialInfo self, int type, int lv)
        {
            int battleLv = self.GetBattleLevel(type);
            int boxLv = self.GetBoxLevel(type);
            if (boxLv >= lv)
            {
                return "Activity_Bonused";
            }
            if(battleLv > lv * 5)
            {
                return "Activity_Bonused";
            }
            if (battleLv < lv * 5)
            {
                return "Activity_NotFinish";
            }
            return null;
        }
        /// <summary>
        /// Checks the next level of today's type and returns true when its config lists more than
        /// one battle. With no active type, GetBattleId returns null and the result is false.
        /// </summary>
        public static bool IsDoubleTeam(this JobTrialInfo self)
        {
            bool res = false;
            int type = self.GetBattleType();
            int level = self.GetBattleLevel(type) + 1;
            int[] battleIds = JobTrialInfoExtension.GetBattleId(type, level);
            if (battleIds != null)
            {
                res = battleIds.Length > 1;
            }
            return res;
        }
    }
}
