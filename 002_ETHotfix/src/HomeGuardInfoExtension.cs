/*
 * Extension methods on HomeGuardInfo that edit a guard team stored in Slots, build the battle
 * payload for that team, roll assist offers, and check level and endless-reward rules. Each Slots
 * entry maps a slot number, stored as a string key, to a DData whose "iid" names the placed unit;
 * an empty DData, or an iid of 0, marks an empty slot. GetTeamDb relies on GetSlotInfos and
 * GetEndlessEnemyLevel. GetAssists draws from GetRandomAssistUnit and the two equip pickers
 * through one RandomX seeded from RandomSeed + AssistLevel, and the pickers depend on
 * CheckHaveBaseEquip and CheckEquipMax. Endless reward checks treat EndlessReward as a running
 * count of claimed rewards, three per round.
 */
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
    public static class HomeGuardInfoExtension
    {
        /// <summary>
        /// Scans every slot for a matching iid; a null or empty Slots gives false. Because a
        /// missing iid reads as 0, passing 0 matches any slot without a unit.
        /// </summary>
        public static bool InTeam(this HomeGuardInfo self, long iid)
        {
            if (self.Slots != null && self.Slots.Count > 0)
            {
                foreach (DData item in self.Slots.Values)
                {
                    if (item.QueryLong("iid", 0L) == iid)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// True once any slot listed in GlobalConstant.HomeGuardSlotGuard holds a unit (iid &gt;
        /// 0). Slots outside that list, such as the charger slots, are not counted.
        /// </summary>
        public static bool CheakTeam(this HomeGuardInfo self)
        {
            if (self.Slots != null && self.Slots.Count > 0)
            {
                foreach (int slot in GlobalConstant.HomeGuardSlotGuard)
                {
                    if (self.Slots.TryGetValue(slot.ToString(), out var factors) && ((DData)factors).QueryLong("iid", 0L) > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Removes the unit by putting an empty DData in its slot and returns that slot's key.
        /// Returns null when InTeam finds no such iid, so callers can tell that nothing was
        /// cleared.
        /// </summary>
        public static string DownUnit(this HomeGuardInfo self, long iid)
        {
            if (self.InTeam(iid))
            {
                foreach (var item in self.Slots)
                {
                    if (((DData)item.Value).QueryLong("iid", 0L) == iid)
                    {
                        self.Slots.Set(item.Key, new DData());
                        self.Slots = self.Slots;
                        return item.Key;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns true when another copy of the same UnitId already sits in a slot. An iid that
        /// Domain.GetUnit cannot resolve gives false.
        /// </summary>
        public static bool CheckSameInTeam(this HomeGuardInfo self, long iid)
        {
            UnitEns unit = self.Domain.GetUnit(iid);
            if (unit == null)
            {
                return false;
            }
            if (self.Slots != null && self.Slots.Count > 0)
            {
                foreach (DData item in self.Slots.Values)
                {
                    long num = item.QueryLong("iid", 0L);
                    UnitEns unit2 = self.Domain.GetUnit(num);
                    // num != unit.IID skips the unit's own slot, so a unit that is already placed
                    // does not count as its own duplicate.
                    if (unit2 != null && unit2.UnitId == unit.UnitId && num != unit.IID)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// The payload has ActorId at the top. Under "team" it holds Shape 100, the ordered
        /// SlotInfos, and a "slots" list of every guard slot followed by every charger slot. Beside
        /// "team" it holds the battle id as "lv", the endless flag, and the enemy level taken from
        /// GetEndlessEnemyLevel.
        /// </summary>
        public static DData GetTeamDb(this HomeGuardInfo self, int level, int quality, int battleId, bool isEndless)
        {
            DData desc = new DData("ActorId", self.Domain.ActorId);
            DData dData = new DData();
            dData.SetInt("Shape", 100);
            dData.Set("SlotInfos", self.GetSlotInfos(level, quality));
            List<int> list = new List<int>();
            for (int i = 0; i < GlobalConstant.HomeGuardSlotGuard.Length; i++)
            {
                list.Add(GlobalConstant.HomeGuardSlotGuard[i]);
            }
            for (int j = 0; j < GlobalConstant.HomeGuardSlotCharger.Length; j++)
            {
                list.Add(GlobalConstant.HomeGuardSlotCharger[j]);
            }
            dData.Set("slots", list);
            desc.Set("team", dData);
            desc.Set("lv", battleId);
            desc.Set("isEndless", isEndless);
            desc.Set("enemyLevel", self.GetEndlessEnemyLevel());
            return desc;
        }
        public static List<DData> GetSlotInfos(this HomeGuardInfo self, int level, int quality)
        {
            List<DData> list = new List<DData>();
            UnitContainer unitContainer = self.Domain.UnitContainer;
            DData dData = new DData();
            // Always starts with a fixed entry: UnitId 90200 in slot 10000 at the requested level.
            // The placed units are added after it.
            dData.Set("UnitId", 90200);
            dData.Set("Level", level);
            dData.Set("Slot", 10000);
            list.Add(dData);
            foreach (var item in self.Slots)
            {
                long num = ((DData)item.Value).QueryLong("iid", 0L);
                if (num > 0)
                {
                    // Each unit is looked up in UnitContainer first and in SpecialUnit second. A
                    // slot whose iid resolves in neither place is left out of the list.
                    UnitEns unit = unitContainer.GetUnit(num);
                    if (unit == null)
                    {
                        unit = self.Domain.SpecialUnit.GetSpecialUnit(num);
                    }
                    if (unit != null)
                    {
                        DData dData2 = unit.ExportBastData(level, quality);
                        // The slot key is parsed back to an int, so a key that is not numeric
                        // throws FormatException here.
                        dData2.Set("Slot", int.Parse(item.Key));
                        list.Add(dData2);
                    }
                }
            }
            list.SortQ(TeamEnsExtension.SortSlot, false);
            return list;
        }
        /// <summary>
        /// Produces at most three offers, mixing unit ids and equip ids in one list. That same list
        /// is passed to each picker as its exclusion list, so no id is offered twice.
        /// </summary>
        public static List<long> GetAssists(this HomeGuardInfo self)
        {
            using (RandomX random = RandomX.Get(self.RandomSeed + self.AssistLevel))
            {
                var assist = new List<long>();
                void action1()
                {

                    long guardUnit = self.GetRandomAssistUnit(assist, random);
                    if (guardUnit > 0)
                    {
                        assist.Add(guardUnit);
                    }
                }
                void action2()
                {
                    if (!self.CheckHaveBaseEquip())
                    {
                        int addEquip = self.GetRandomAssistBaseEquip(assist, random);
                        if (addEquip > 0)
                        {
                            assist.Add(addEquip);
                        }
                    }
                    else
                    {
                        int addEquip = self.GetRandomAssistUpEquip(assist, random);
                        if (addEquip > 0)
                        {
                            assist.Add(addEquip);
                        }
                    }
                }
                // One unit attempt comes first, then one equip attempt. Either one adds nothing
                // when its picker returns 0.
                action1();
                action2();
                // The start value is read once, so the loop runs 3 minus the current count times
                // and adds at most one entry per pass. Example: both first attempts succeed, so
                // count is 2 and one pass follows. If pickers keep returning 0, the list ends with
                // fewer than three.
                for (int i = assist.Count; i < 3; i++)
                {
                    long giveUnit = self.GetRandomAssistUnit(assist, random);
                    if (giveUnit > 0)
                    {
                        // A unit is available here, so a coin flip decides between offering it and
                        // trying an equip instead. When no unit is available, the else branch
                        // always tries an equip.
                        if (random.Select(0, 1) == 0)
                        {
                            assist.Add(giveUnit);
                        }
                        else
                        {
                            // The drawn unit is dropped and not added. A later pass may draw it
                            // again.
                            action2();
                        }
                    }
                    else
                    {
                        action2();
                    }
                }
                return assist;
            }
        }
        /// <summary>
        /// True when every UnitLevel entry has lv &gt;= 5. An empty UnitLevel also returns true,
        /// because 0 == 0.
        /// </summary>
        public static bool CheckUnitMaxLevel(this HomeGuardInfo self)
        {
            int allCount = 0;
            int maxCount = 0;
            foreach (DData item in self.UnitLevel.Values)
            {
                allCount++;
                if (item.QueryLong("lv", 0L) >= 5)
                {
                    maxCount++;
                }
            }
            return allCount == maxCount;
        }
        /// <summary>
        /// Candidates are the UnitLevel keys, parsed as long, whose lv is below 5, that are
        /// positive, and that are not already in remove. Returns 0 when there are none, which
        /// callers treat as "no unit".
        /// </summary>
        public static long GetRandomAssistUnit(this HomeGuardInfo self, List<long> remove, RandomX random)
        {
            List<long> randomList = new List<long>();
            foreach (var item in self.UnitLevel)
            {
                long unitId = long.Parse(item.Key);
                if (((DData)item.Value).QueryLong("lv", 0L) < 5 && !remove.Contains(unitId) && unitId > 0)
                {
                    randomList.Add(unitId);
                }
            }
            if (randomList.Count == 0)
            {
                return 0;
            }
            return random.SelectItem(randomList);
        }
        /// <summary>
        /// Base equips are offered only while fewer than 6 equips are owned. The pool is the
        /// configured base list minus ids already offered.
        /// </summary>
        public static int GetRandomAssistBaseEquip(this HomeGuardInfo self, List<long> remove, RandomX random)
        {
            if (self.Equip.Count >= 6)
            {
                return 0;
            }
            List<int> randomList = new List<int>();
            List<int> baseList = HomeGuardEquipConfigCategory.Instance.GetBaseList();
            for (int i = 0; i < baseList.Count; i++)
            {
                if (!remove.Contains(baseList[i]))
                {
                    randomList.Add(baseList[i]);
                }
            }
            if (randomList.Count == 0 || self.Equip.Count >= 6)
            {
                return 0;
            }
            return random.SelectItem(randomList);
        }
        /// <summary>
        /// For each owned base equip that is not yet maxed, its configured children that are
        /// neither owned nor already offered become candidates. Returns 0 when the pool is empty.
        /// </summary>
        public static int GetRandomAssistUpEquip(this HomeGuardInfo self, List<long> remove, RandomX random)
        {
            List<int> randomList = new List<int>();
            List<int> baseList = HomeGuardEquipConfigCategory.Instance.GetBaseList();
            List<int> selfEquip = new List<int>();
            if (self.Equip != null && self.Equip.Count > 0)
            {
                foreach (DData item in self.Equip.Values)
                {
                    selfEquip.Add(item.QueryInt("id", 0));
                }
            }
            for (int i = 0; i < baseList.Count; i++)
            {
                if (selfEquip.Contains(baseList[i]) && !self.CheckEquipMax(baseList[i]))
                {
                    List<int> childList = HomeGuardEquipConfigCategory.Instance.GetChildList(baseList[i]);
                    for (int j = 0; j < childList.Count; j++)
                    {
                        var addId = childList[j];
                        if (!selfEquip.Contains(addId) && !remove.Contains(addId))
                        {
                            randomList.Add(addId);
                        }
                    }
                }
            }
            if (randomList.Count == 0)
            {
                return 0;
            }
            return random.SelectItem(randomList);
        }
        /// <summary>
        /// Returns true as soon as one owned equip id maps to a config marked IsBaseEquip. Ids with
        /// no config are skipped.
        /// </summary>
        public static bool CheckHaveBaseEquip(this HomeGuardInfo self)
        {
            if (self.Equip == null || self.Equip.Count == 0)
            {
                return false;
            }
            foreach (DData item in self.Equip.Values)
            {
                int id = item.QueryInt("id", 0);
                HomeGuardEquipConfig config = HomeGuardEquipConfigCategory.Instance.Get(id);
                if (config != null && config.IsBaseEquip)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// True when every configured child of id is owned. A base with no children counts as
        /// maxed, because the loop never runs.
        /// </summary>
        public static bool CheckEquipMax(this HomeGuardInfo self, int id)
        {
            List<int> allList = new List<int>();
            if (self.Equip != null && self.Equip.Count > 0)
            {
                foreach (DData item in self.Equip.Values)
                {
                    allList.Add(item.QueryInt("id", 0));
                }
            }
            List<int> childList = HomeGuardEquipConfigCategory.Instance.GetChildList(id);
            for (int i = 0; i < childList.Count; i++)
            {
                if (!allList.Contains(childList[i]))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Sets BattleNum to 5 outright rather than adding to it, so unused battles do not carry
        /// over.
        /// </summary>
        public static void UpdateDaily(this HomeGuardInfo self)
        {
            self.BattleNum = 5;
        }
        /// <summary>
        /// True when some slot in HomeGuardSlot that is not in lockList is missing or empty. A null
        /// or empty lockList, or an empty Slots, also gives true. If lockList covers every slot,
        /// all of them are skipped and the result is false.
        /// </summary>
        public static bool CheckSlotLock(this HomeGuardInfo self, int[] lockList)
        {
            if (lockList == null || lockList.Length == 0)
            {
                return true;
            }
            if (self.Slots == null || self.Slots.Count == 0)
            {
                return true;
            }
            for (int i = 0; i < GlobalConstant.HomeGuardSlot.Length; i++)
            {
                if (!ListHelper.Contains(lockList, GlobalConstant.HomeGuardSlot[i]))
                {
                    if (self.Slots.TryGetValue(GlobalConstant.HomeGuardSlot[i].ToString(), out var factors))
                    {
                        if (((DData)factors).QueryLong("iid", 0L) == 0)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Step lookup over parallel tables: the first threshold with EndlessLevel &lt;= levels[i]
        /// picks units[i], and levels past the last threshold use the last value. Example: levels
        /// {10, 20} and units {1, 2} map 15 to 2 and 25 to 2.
        /// </summary>
        public static int GetEndlessUnitLevel(this HomeGuardInfo self)
        {
            int[] levels = CommonConfig.HomeGuardEndlessUnitLevelIndex;
            int[] units = CommonConfig.HomeGuardEndlessUnitLevel;
            for (int i = 0; i < levels.Length; i++)
            {
                if (self.EndlessLevel <= levels[i]) return units[i];
            }
            return units[units.Length - 1];
        }
        /// <summary>
        /// Same step lookup as GetEndlessUnitLevel, read from the enemy-level tables.
        /// </summary>
        public static int GetEndlessEnemyLevel(this HomeGuardInfo self)
        {
            int[] levels = CommonConfig.HomeGuardEndlessEnemyLevelIndex;
            int[] units = CommonConfig.HomeGuardEndlessEnemyLevel;
            for (int i = 0; i < levels.Length; i++)
            {
                if (self.EndlessLevel <= levels[i]) return units[i];
            }
            return units[units.Length - 1];
        }
        public static int GetEndlessBattleId(this HomeGuardInfo self)
        {
            return 1;
        }
        /// <summary>
        /// False if CheckReward reports the reward as already claimed, or if the config has no
        /// reward entry (Item1 false). Otherwise the player's Level must reach Item2.
        /// </summary>
        public static bool CanClaimRewards(this HomeGuardInfo self, int chapter, int index)
        {
            if (self.CheckReward(chapter, index))
            {
                return false;
            }
            var res = HomeGuardLevelConfigCategory.Instance.GetRewardRewardLevel(chapter, index);
            if (!res.Item1)
            {
                return false;
            }
            return self.Level >= res.Item2;
        }
        /// <summary>
        /// Checks the config of the next level. When none exists the top level is reached and the
        /// result is false; otherwise Domain.TotalPassLevel must meet its UnlockLevel.
        /// </summary>
        public static bool CheckUnlockLevel(this HomeGuardInfo self)
        {
            HomeGuardLevelConfig config = HomeGuardLevelConfigCategory.Instance.Get(self.Level + 1);
            if (config == null)
            {
                return false;
            }
            return self.Domain.TotalPassLevel >= config.UnlockLevel;
        }

        public static int GetEndlessRewardRound(this HomeGuardInfo self)
        {
            // Three rewards make one round, so integer division gives the current round. Example:
            // 7 claimed rewards gives round 2.
            int round = self.EndlessReward / 3;
            return round;
        }

        public static bool CheckEndlessReward(this HomeGuardInfo self, int round, int index)
        {
            // Reward (round, index) has the 1-based sequence id round*3+index+1 and counts as
            // claimed once EndlessReward reaches it. Example: round 1, index 2 gives id 6.
            int id = round * 3 + index + 1;
            return self.EndlessReward >= id;
        }

        public static bool CanClaimEndlessRewards(this HomeGuardInfo self, int round, int index)
        {
            if (self.CheckEndlessReward(round, index))
            {
                return false;
            }
            int id = round * 3 + index + 1;
            // Each reward step needs 50 more endless levels. Example: id 6 needs EndlessLevel 300.
            // Earlier rewards need not be claimed for this check to pass.
            int level = id * 50;
            return self.EndlessLevel >= level;
        }
    }
}
