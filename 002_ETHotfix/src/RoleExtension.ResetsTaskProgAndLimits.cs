/*
 * Role extension methods that reset a role's state at day, week and month boundaries, compute task
 * progress by task id, count exercise progress, and derive limits, prices, draw counts and
 * per-explore rewards. Each reset entry point asks the matching Daily, Weekly or Monthly data
 * object whether a boundary has passed, and only then runs its private handler, which resets
 * subsystems in a fixed order. GetTaskProg sends weekly and daily tasks to their own stores and
 * otherwise picks a source per task id, clamping negatives to zero. Most helpers add profit
 * attributes to a base value, and each Player overload forwards to its Role.
 */
using UnityEngine;
using System;
using System.Linq;
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
    public static partial class RoleExtension
    {
        /// <summary>
        /// Buff value is linear in the purchase count: times * Grow + Init. For example, times 3
        /// with Grow 0.05 and Init 0.1 gives 0.25. The battle type is normalized first so that the
        /// count lookup and the config lookup use the same key. With no recorded times, or no
        /// config for that type, the result is 0, so Init only applies once times is at least 1.
        /// </summary>
        public static Fix64 GetChargeBuff2(this Role self, int battleType)
        {
            battleType = CheckChargeBuff2BattleType(battleType);
            var times = GetChargeBuff2Times(self, battleType);
            if (times <= 0)
            {
                return 0;
            }
            var cfg = ChargeBuff2ConfigCategory.Instance.Get(battleType);
            if (cfg == null)
            {
                return 0;
            }
            return times * cfg.Grow + cfg.Init;
        }

        #region Update
        /// <summary>
        /// OnUpdateDaily runs only when Daily.Update reports that a new day applies for now, or
        /// when force makes it report so. Repeated calls within the same day leave state unchanged.
        /// </summary>
        public static void UpdateDaily(this Role self, long now, bool force = false)
        {
            if (self.Daily.Update(now, force))
            {
                self.OnUpdateDaily();
            }
        }

        /// <summary>
        /// Takes the outgoing day's DailyData. It records the day's activity into the recent 7-day
        /// history and LastActive, and passes the data to Charge and Explore. RefreshChargeBuff2
        /// runs last, after the charge state has seen this data.
        /// </summary>
        public static void PreUpdateDaily(this Role self, DailyData daily, int day)
        {
            self.Profile.UpdateRecent7DaysActiveHistory(daily, day);
            self.Profile.LastActive = daily.Active;
            self.Charge.PreUpdateDaily(daily);
            self.Explore.PreUpdateDaily(daily, day);
            self.RefreshChargeBuff2();
        }

        /// <summary>
        /// Resets every daily subsystem in sequence. SetDailyTaskProg runs after the record,
        /// ladder, activity, theme and shop resets, and the subsystem calls before ServerDay is
        /// reassigned still see the previous ServerDay value.
        /// </summary>
        static void OnUpdateDaily(this Role self)
        {
            // LoginDays is incremented first, so the LoginDay global attribute record set later in
            // this method receives the new count.
            self.Profile.LoginDays++;

            self.Figure.Balance(-1);
            // Clearing DailyRecord here empties the day-scoped records before the daily task
            // progress is set below.
            self.DailyRecord.Clear();
            self.LadderInfo.UpdateDaily();
            self.Activities.UpdateDaily();
            self.Themes.UpdateDaily();
            self.Shops.UpdateDaily();
            //更新完每日数据，再根据时间设置任务
            self.SetDailyTaskProg(1);
            self.Charge.UpdateDaily();
            self.Lodes.UpdateDaily();
            self.Legion.UpdateDaily();
            self.Friends.UpdateDaily();
            self.DiceMapInfo.UpdateDaily();
            self.GloryJourneyInfo.UpdateDaily();
            self.AbyssInfo.UpdateDaily();
            self.ChallengeDungeonInfo.UpdateDaily();
            // Lets the shared daily boss component align itself with this role's reset state.
            SingleComponent<DailyBossComponent>.Instance.Sync(self);
            // ServerDay becomes the server's open-day count. UpdateTaskAppendBonus later stores
            // this value as its record.
            self.Daily.ServerDay = App.GetOpenDays();

            // 解锁玩法
            SingleComponent<UnlockHelper>.Instance.DoUnlock(
                self.Player,
                18).Coroutine();

            self.Player.SetGlobalAttrRecord(GlobalAttrRequire.LoginDay, self.Profile.LoginDays);

            // 排位赛相关的
            self.OnUpdateDailyDestinyArena();

            self.DiamondAdventure.UpdateDaily();
            self.CastlePeakInfo.UpdateDaily();
            self.ZoneDanInfo.UpdateDaily();
            self.CastleTrainCampInfo.UpdateDaily();
            self.TohnoInfo.UpdateDaily();
            self.HomeGuardInfo.UpdateDaily();
            self.TrialTowerInfo.UpdateDaily();
            self.Profile.UpdateDaily();
            self.DailyBossInfo.UpdateDaily();
            self.FishingInfo.UpdateDaily();
            self.HolyVaultInfo.UpdateDaily();
            self.JobTrialInfo.UpdateDaily();
        }

        /// <summary>
        /// Same gate as UpdateDaily: OnUpdateWeekly runs only when Weekly.Update returns true for
        /// now or force.
        /// </summary>
        public static void UpdateWeekly(this Role self, long now, bool force = false)
        {
            if (self.Weekly.Update(now, force))
            {
                self.OnUpdateWeekly();
            }
        }

        public static void PreUpdateWeekly(this Role self, WeeklyData weekly)
        {
        }

        /// <summary>
        /// Resets weekly state in each listed subsystem and clears WeeklyRecord.
        /// </summary>
        static void OnUpdateWeekly(this Role self)
        {
            self.LadderInfo.UpdateWeek();
            self.Shops.UpdateWeekly();
            self.Activities.UpdateWeekly();
            self.WeeklyRecord.Clear();
            self.Relics.UpdateWeekly();
            self.Legion.UpdateWeekly();
            self.ZoneDanInfo.UpdateWeekly();
            self.CastlePeakInfo.UpdateWeekly();
            self.CastleTrainCampInfo.UpdateWeek();
            self.AbyssInfo.UpdateWeekly();
        }

        /// <summary>
        /// Same gate pattern for months: OnUpdateMonthly runs only when Monthly.Update returns
        /// true.
        /// </summary>
        public static void UpdateMonthly(this Role self, long now, bool force = false)
        {
            if (self.Monthly.Update(now, force))
            {
                self.OnUpdateMonthly();
            }
        }

        /// <summary>
        /// Only activities, shops and the abyss data have monthly resets here.
        /// </summary>
        static void OnUpdateMonthly(this Role self)
        {
            self.Activities.UpdateMonthly();
            self.Shops.UpdateMonthly();
            self.AbyssInfo.UpdateMonth();
        }
        #endregion

        #region Task
        /// <summary>
        /// An unknown id yields 0. IsWeekly is tested before IsDaily, so a config marked as both
        /// reads weekly progress. Any other id is resolved by the switch, where arg carries a
        /// case-specific parameter such as a quality, race, slot id or threshold. Ids without a
        /// case fall back to the stored task record. A negative result from any branch is returned
        /// as 0.
        /// </summary>
        public static int GetTaskProg(this Role role, int id, int arg = 0)
        {
            var cfg = TaskPoolConfigCategory.Instance.Get(id);

            if (cfg == null)
            {
                return 0;
            }

            if (cfg.IsWeekly)
            {
                return role.GetWeeklyTaskProg(id);
            }

            if (cfg.IsDaily)
            {
                return role.GetDailyTaskProg(id);
            }

            var result = 0;
            switch (id)
            {
                case 1001:
                    result = role.Profile.LoginDays;
                    break;
                case 1002:
                    result = role.TotalPassLevel;
                    break;
                case 1003:
                    result = role.Level;
                    break;
                case 1071:
                    result = (int)role.Figure.MaxPower;
                    break;
                case 1004:
                    result = role.GetRecord(RecordType.Recharge, 44);
                    break;
                case 1006:
                    result = role.Profile.CollectValue;
                    break;
                case 1007:
                    result = role.Collections.GetQualityCount((int)QualityType.HighLimit);
                    break;
                case 1080:
                    result = role.Collections.GetQualityCount((int)QualityType.TenThousand);
                    break;
                case 1009:
                    result = role.LadderInfo.MaxScore;
                    break;
                case 1010:
                    result = role.LadderInfo.WinAmount;
                    break;
                case 1022:
                    result = role.LadderInfo.FightAmount;
                    break;
                case 1011:
                    // Tower level starts counting at 1, so subtracting 1 gives floors actually
                    // cleared. A level of 1 yields 0.
                    result = role.Profile.TowerLevel - 1;
                    break;
                case 1012:
                    // Counts heroes whose skill-level record is at least arg. With arg 0, every
                    // hero counts, because the comparison is >= and a missing record presumably
                    // reads as 0.
                    foreach (var item in UnitConfigCategory.Instance.GetAllHero())
                    {
                        if (role.GetRecord(RecordType.HeroSkillLevel, item) >= arg)
                        {
                            result++;
                        }
                    }
                    break;
                case 1013:
                    foreach (var item in UnitConfigCategory.Instance.GetAllHero())
                    {
                        if (role.HasRecord(RecordType.UnitActivation, item))
                        {
                            result++;
                        }
                    }
                    break;
                case 1014:
                case 1086:
                case 1087:
                case 1088:
                    result = role.GetRecord(RecordType.UnitQualityHad, arg);
                    break;
                case 1016:
                    result = role.ResonanceInfo.GetUnitSlotCount();
                    // The 2 is subtracted from the slot count, so a count of 5 reports 3.
                    result -= 2;
                    break;
                case 1018:
                    {
                        // arg is a slot config id. An unlocked slot reports its Index, and a
                        // locked one reports Index - 1. For example, slot Index 4 gives 4 if
                        // unlocked and 3 if locked.
                        var cfg2 = UnitSlotConfigCategory.Instance.Get(arg);
                        result = role.IsSlotUnlock(cfg2.Id) ? cfg2.Index : cfg2.Index - 1;
                    }
                    break;
                case 1020:
                    result = role.GetRecord(RecordType.BreakArmorTime);
                    break;
                case 1021:
                    {
                        // Progress is the lowest promote storey over all open races. For example,
                        // storeys 5, 3 and 7 give 3. The loop exits early at 0 because nothing can
                        // be lower. If no races are configured, lowest stays at int.MaxValue and
                        // result stays 0.
                        var lowest = int.MaxValue;
                        for (int i = 0; i < CommonConfig.RaceTowerOpenRaces.Length; i++)
                        {
                            var race = CommonConfig.RaceTowerOpenRaces[i];
                            var storey = role.GetRecord(RecordType.RacePromoteStorey, race);
                            if (lowest <= storey)
                            {
                                continue;
                            }
                            lowest = storey;
                            if (lowest == 0)
                            {
                                break;
                            }
                        }
                        if (lowest < int.MaxValue)
                        {
                            result = lowest;
                        }
                    }
                    break;
                case 1028:
                    result = role.SecretMapInfo.GetFinishValue(arg);
                    break;
                case 1029:
                    result = role.GetRecord(RecordType.UnitQualityHad, arg);
                    break;
                case 1030:
                    result = role.GetRecord(RecordType.UnitJobCount, arg);
                    break;
                case 1031:
                    result = role.GetRecord(RecordType.UnitRaceCount, arg);
                    break;
                case 1033:
                    // The 1 is subtracted from the shape count, so a role with a single shape
                    // reports 0.
                    result = role.ShapeContainer.Count - 1;
                    break;
                case 1036:
                    result = role.DrawInfo.TotalRaceTimes;
                    break;
                case 1037:
                    foreach (var unit in role.Player.UnitContainer.Values)
                    {
                        result += unit.GetEquipAmount();
                    }
                    break;
                case 1039:
                    // Binary progress: 1 once the secret map's finish value for arg reaches 100,
                    // else 0.
                    result = (role.SecretMapInfo.GetFinishValue(arg) >= 100) ? 1 : 0;
                    break;
                case 1040:
                    result = role.GetRecord(RecordType.RaceDrawTimes);
                    break;
                case 1041:
                    result = role.GetRecord(RecordType.SecretMapClear);
                    break;
                case 1042:
                    foreach (var unit in role.UnitContainer.Values)
                    {
                        result += unit.GetIsEquipQuality(arg, role.Player);
                    }
                    break;
                case 1043:
                    result = UnitPictureConfigCategory.Instance.GetActivation(role.Player);
                    break;
                case 1044:
                    result = role.GetRecord(RecordType.TakeRemantAmount);
                    break;
                case 1045:
                    result = role.GetRecord(RecordType.RemantRaceFive);
                    break;
                case 1046:
                    result = role.GetRecord(RecordType.RemantRaceAll);
                    break;
                case 1047:
                    result = role.GetPassChapter();
                    break;
                case 1048:
                    result = role.GetRecord(RecordType.WatchOnHookAdvertisementTime);
                    // A zero ad-watch record is reported as 1, so this task never shows 0 from
                    // this branch.
                    if (result == 0)
                    {
                        result = 1;
                    }
                    break;
                case 1038:
                    result = role.GetRecord(RecordType.HeroLevel);
                    break;
                case 1049:
                    result = role.DrawInfo.TotalNormalTimes;
                    break;
                case 1035:
                    // Stored record plus 1, so an empty record already reports 1.
                    result = role.GetTaskRecord(id) + 1;
                    break;
                case 1050:
                    bool isInline = false;
                    // Walks the configured qualities in order and starts summing at the first one
                    // equal to arg. Every quality from there to the end of the list is added. With
                    // qualities [1, 2, 3, 4] and arg 3, the levels recorded for 3 and 4 are
                    // summed. If arg is not in the list, the result stays 0.
                    foreach (var q in SingleComponent<CollectionUtil>.Instance.Qualities)
                    {
                        if (q == arg)
                        {
                            isInline = true;
                        }
                        if (isInline)
                        {
                            result += role.GetRecord(RecordType.CollectionQualityLevel, q);
                        }
                    }
                    break;
                case 1057:
                    result = role.Player.GetUnitJobScore((UnitJob)arg);
                    break;
                case 1058:
                    result = role.GetRecord(RecordType.UnitUnderTakeLevelUp, arg);
                    break;
                case 1059:
                    result = role.GetRecord(RecordType.UnitTakeRemantLevelUp, arg);
                    break;
                case 1062:
                    result = role.GetRecord(RecordType.UnitRaceFiveTakeRemantLevelUp, arg);
                    break;
                case 1073:
                    // Counts thrones whose config quality is 3. A throne whose config lookup
                    // returns null adds nothing.
                    foreach (var e in role.Thrones.Values)
                    {
                        var cfg3 = ThroneConfigCategory.Instance.Get(e.ClassId);
                        result += (cfg3 != null && cfg3.Quality == 3) ? 1 : 0;
                    }
                    break;
                case 1078:
                    foreach (var e in role.Thrones.Values)
                    {
                        var cfg3 = ThroneConfigCategory.Instance.Get(e.ClassId);
                        result += (cfg3 != null && cfg3.Quality == 4) ? 1 : 0;
                    }
                    break;
                case 1074:
                    foreach (var e in role.Thrones.Values)
                    {
                        // Counts thrones whose level is at least arg.
                        result += (e.Level >= arg) ? 1 : 0;
                    }
                    break;
                case 1075:
                    result = role.Profile.ArtisanLevel;
                    break;
                case 1076:
                    // Counts shapes whose config quality is 3. The 1079 case below does the same
                    // for quality 4.
                    foreach (var s in role.ShapeContainer.Values)
                    {
                        var cfg3 = ShapesConfigCategory.Instance.Get(s.ClassId);
                        result += (cfg3.Quality == 3) ? 1 : 0;
                    }
                    break;
                case 1079:
                    foreach (var s in role.ShapeContainer.Values)
                    {
                        var cfg3 = ShapesConfigCategory.Instance.Get(s.ClassId);
                        result += (cfg3.Quality == 4) ? 1 : 0;
                    }
                    break;
                case 1084:
                case 1085:
                    result = role.GetRecord(RecordType.NewbieShopBuyTimes, arg);
                    break;
                case 1089:
                    // 1 if either record 20 or record 21 exists, else 0.
                    result = (role.HasRecord(20)
                        || role.HasRecord(21)) ? 1 : 0;
                    break;
                case 1090:
                    result = role.Profile.WorldTreeLevel;
                    break;
                case 1092:
                    result = role.GetRecord(RecordType.HeroLevel);
                    break;
                case 1095:
                    result = role.GetRecord(RecordType.EnginePackLevel);
                    break;
                case 1151:
                    result = role.GetRecord(RecordType.ExerciseDayCount);
                    break;
                case 1098:
                    result = role.GetRecord(1062);
                    break;
                case 1099:
                    result = role.GetRecord(RecordType.DominateBallLevel);
                    break;
                case 1100:
                    result = role.EngineTalentInfo.Level;
                    break;
                case 1114:
                    result = role.GetRecord(RecordType.EnginePackRefine);
                    break;
                case 1093:
                    result = role.Profile.IsExercise(arg) ? 1 : 0;
                    break;
                case 1105:
                    // arg is a Tohno level config id. Any star above 0 on that chapter and
                    // sub-level counts as done (1).
                    var cfgTohno = TohnoLevelConfigCategory.Instance.Get(arg);
                    var star = role.TohnoInfo.GetTohnoStarByLevel(cfgTohno.Chapter, cfgTohno.SubId);
                    result = star > 0 ? 1 : 0;
                    break;
                case 1103:
                    // Takes the higher of the two trial tower storey values (true and false
                    // variants). Case 1128 computes the same with Math.Max.
                    result = Mathf.Max(role.TrialTowerInfo.GetStorey(true), role.TrialTowerInfo.GetStorey(false));
                    break;
                case 1108:
                    result = role.Thrones.Count;
                    break;
                case 1094:
                    // Any non-null legion Guid reports 1. Otherwise the stored task record is
                    // used.
                    result = (role.Legion.Guid != null) ? 1 : role.GetTaskRecord(id);
                    break;
                case 1097:
                    // A region above 2 reports int.MaxValue, which meets any target. Otherwise the
                    // stored task record is used.
                    result = (role.CastlePeakInfo.Region > 2) ? int.MaxValue : role.GetTaskRecord(id);
                    break;
                case 1106:
                    foreach (var item in role.Collections.Values)
                    {
                        result += item.Level;
                    }
                    break;
                case 1123:
                    // Sums FishExp over every configured fish of quality arg that the role owns.
                    // Fish the role has not caught are skipped.
                    foreach (var item in FishConfigCategory.Instance.Values)
                    {
                        if (item.Quality == arg)
                        {
                            var fish = role.Fishs.Get(item.Id);
                            if (fish != null)
                            {
                                result += fish.FishExp;
                            }
                        }
                    }
                    break;
                case 1124:
                    foreach (var lode in role.Lodes.Values)
                    {
                        if (lode.Level >= arg)
                        {
                            result++;
                        }
                    }
                    break;
                case 1125:
                    // Scans chapters from the highest down and reports the first chapter number
                    // whose reward bit is set for group arg. If no bit is set, the result is 0.
                    var chapterTotalNum = HeroPoetryLevelConfigCategory.Instance.GetChapterNum(arg);
                    for (int i = chapterTotalNum; i > 0; i--)
                    {
                        if (role.HeroPoetryInfo.CheckChapterRewardBit(arg, i))
                        {
                            result = i;
                            break;
                        }
                    }
                    break;
                case 1126:
                    result = role.GetRecord(RecordType.NewbieWelfareLevel);
                    break;
                case 1127:
                    result = role.GetRecord(RecordType.PayPreferential, arg);
                    break;
                case 1128:
                    result = Math.Max(role.TrialTowerInfo.GetStorey(true), role.TrialTowerInfo.GetStorey(false));
                    break;
                case 1132:
                    result = role.FishingInfo.FishingLevel;
                    break;
                case 1131:
                    result = role.Figure.TitleLevel;
                    break;
                case 1135:
                    // Packs three values into one number: Difficulty*10000 + Level*100 +
                    // TotalStar. Difficulty 2, level 5 and 12 stars give 20512. Comparisons order
                    // by difficulty, then level, then stars, as long as Level and TotalStar stay
                    // below 100.
                    result = role.HolyVaultInfo.Difficulty * 10000
                            + role.HolyVaultInfo.Level * 100
                            + role.HolyVaultInfo.TotalStar;
                    break;
                case 1136:
                    // Encodes dungeon position as chapter*10 plus the cleared level. Chapter 3,
                    // level 2 gives 31. Level 1 of a later chapter means the previous chapter is
                    // fully cleared, so it maps to (chapter-1)*10+4. Chapter 3, level 1 gives 24.
                    // Chapter 1, level 1 falls to the else branch and gives 10.
                    if (role.ChallengeDungeonInfo.Level == 1 && role.ChallengeDungeonInfo.Chapter > 1)
                    {
                        result = (role.ChallengeDungeonInfo.Chapter - 1) * 10 + 4;
                    }
                    else
                    {
                        result = (role.ChallengeDungeonInfo.Chapter) * 10 + role.ChallengeDungeonInfo.Level - 1;
                    }
                    break;
                case 1137:
                    // Current chapter minus 1, i.e. chapters completed. Chapter 1 reports 0.
                    result = role.ChallengeDungeonInfo.Chapter - 1;
                    break;
                case 1146:
                    result = role.GetRecord(RecordType.ShopActivity3ValueBuyTimes, arg);
                    break;
                case 1148:
                    result = role.GetRecord(RecordType.SmeltHeroPoetryExam);
                    break;
                default:
                    result = role.GetTaskRecord(id);
                    break;
            }

            return result >= 0 ? result : 0;
        }
        #endregion

        public static int GetRaceTowerLeftTimes(this Role self, int race)
        {
            // Returns the challenge-times record for the race as stored, with no subtraction from
            // a maximum.
            return self.GetRecord(RecordType.RaceTowerChallengeTimes, race);
        }

        #region TaskExercise
        public static bool IsExercise(this Role role, int id)
        {
            return role.Profile.IsExercise(id);
        }

        /// <summary>
        /// Adds to prog and need through ref, so callers must initialize both. prog is incremented
        /// and never reset. Types 1 to 4 select PvE or PvP configs at the beginning or advanced
        /// tier. Type 5 counts over every exercise config. Any other type leaves both values
        /// untouched.
        /// </summary>
        public static void GetExerciseRecive(this Role role, ExerciseRewardConfig config, ref int prog, ref int need)
        {
            List<int> ids = new List<int>();
            switch (config.Type)
            {
                case 1:
                    ids = ExerciseDataConfigCategory.Instance.GetConfigs(ExerciseType.Pve, ExerciseLevelType.Beginning);
                    break;
                case 2:
                    ids = ExerciseDataConfigCategory.Instance.GetConfigs(ExerciseType.Pve, ExerciseLevelType.Advanced);
                    break;
                case 3:
                    ids = ExerciseDataConfigCategory.Instance.GetConfigs(ExerciseType.Pvp, ExerciseLevelType.Beginning);
                    break;
                case 4:
                    ids = ExerciseDataConfigCategory.Instance.GetConfigs(ExerciseType.Pvp, ExerciseLevelType.Advanced);
                    break;
                case 5:
                    // For type 5, need becomes the full count of config values, including any null
                    // entries, while prog counts only non-null configs that are exercised. ids
                    // stays empty, so the block below is skipped.
                    if (ExerciseDataConfigCategory.Instance.Values != null && ExerciseDataConfigCategory.Instance.Values.Count > 0)
                    {
                        foreach (ExerciseDataConfig cfg in ExerciseDataConfigCategory.Instance.Values)
                        {
                            if (cfg != null)
                            {
                                if (IsExercise(role, cfg.Id)) { prog++; }
                            }
                        }
                        need = ExerciseDataConfigCategory.Instance.Values.Count;
                    }
                    break;
            }

            // need becomes the list length even if some ids have no config. A null or empty list
            // leaves need unchanged.
            if (ids != null && ids.Count > 0)
            {
                foreach (int id in ids)
                {
                    ExerciseDataConfig cfg = ExerciseDataConfigCategory.Instance.Get(id);
                    if (cfg != null)
                    {
                        if (IsExercise(role, id)) { prog++; }
                    }
                }
                need = ids.Count;
            }
        }
        #endregion

        public static bool IsExerciseReward(this Role role, int id)
        {
            return role.Profile.IsExerciseReward(id);
        }

        public static bool CheckServerAchieveBonus(this Role role, int id)
        {
            return role.Profile.CheckServerAchieveBonus(id);
        }

        /// <summary>
        /// When the condition and value pair matches the daily table, the weekly table, or both,
        /// the current ServerDay is stored under a key built from that pair. Both branches write
        /// the same record type and key with the same value, so a pair matching both tables gives
        /// one stored result.
        /// </summary>
        public static void UpdateTaskAppendBonus(this Role self, int condition, int value)
        {
            if (TaskDailyRewardConfigCategory.Instance.CheckConditonAndValue(condition, value))
            {
                self.SetRecord(RecordType.TaskDailyAppendBonus,
                    TaskAppendBonus.BuildKey(condition, value),
                    self.Daily.ServerDay);
            }
            if (TaskWeeklyRewardConfigCategory.Instance.CheckConditonAndValue(condition, value))
            {
                self.SetRecord(RecordType.TaskDailyAppendBonus,
                    TaskAppendBonus.BuildKey(condition, value),
                    self.Daily.ServerDay);
            }
        }

        #region 限制值
        public static int GetHeroBagLimit(this Role self)
        {
            // The bag capacity comes from the config row for the role's bag level. If no row
            // exists, GameConst.UnitContainerLimit is used. The HeroBagExpansion profit is then
            // added on top.
            var cfg = UnitBagConfigCategory.Instance.Get(self.Profile.UnitBagLevel);
            int upper = cfg?.Upper ?? GameConst.UnitContainerLimit;
            return upper + self.GetProfitInt("HeroBagExpansion");
        }

        public static int GetHeroBagLimit(this Player self)
        {
            return self.Role.GetHeroBagLimit();
        }

        public static int GetLadderPayCount(this Role self)
        {
            // Fixed base of 50 purchases plus the LadderPayCount profit.
            return 50 + self.GetProfitInt("LadderPayCount");
        }

        public static int GetLadderPayCount(this Player self)
        {
            return self.Role.GetLadderPayCount();
        }

        public static int GetLodePayCount(this Role self, LodesConfig config)
        {
            // Config Pay count plus the LodePayCount profit.
            return config.Pay + self.GetProfitInt("LodePayCount");
        }

        public static int GetLodePayCount(this Player self, LodesConfig config)
        {
            return self.Role.GetLodePayCount(config);
        }
        #endregion

        #region 每次奖励
        public static int GetExploreOnceExp(this Role self, int value)
        {
            return self.GetProfit(value, true, "ExploreExp");
        }

        public static int GetExploreOnceExp(this Player self, int value)
        {
            return self.Role.GetExploreOnceExp(value);
        }

        public static int GetExploreOnceGold(this Role self, int value)
        {
            // The month-card bonus is computed from the raw value, not the profit-adjusted one,
            // and truncated by int_value. With a factor of 0.5 and value 100, it adds 50 on top of
            // GetProfit's result.
            int gold = 0;
            if (self.IsInMonthCard())
            {
                Fix64 addValue = CommonConfig.VipCardExploreUnitExpGold;
                gold += (addValue * value).int_value;
            }

            return self.GetProfit(value, true, "ExploreGold") + gold;
        }

        public static int GetExploreOnceGold(this Player self, int value)
        {
            return self.Role.GetExploreOnceGold(value);
        }

        public static int GetExploreOnceUnitExp(this Role self, int value)
        {
            // Same pattern as gold: the month-card bonus uses the raw value and the same common
            // config factor. It is added after the ExploreUnitExp profit.
            int exp = 0;
            if (self.IsInMonthCard())
            {
                Fix64 addValue = CommonConfig.VipCardExploreUnitExpGold;
                exp += (addValue * value).int_value;
            }

            return self.GetProfit(value, true, "ExploreUnitExp") + exp;
        }

        public static int GetExploreOnceUnitExp(this Player self, int value)
        {
            return self.Role.GetExploreOnceUnitExp(value);
        }

        public static int GetExploreOnceDust(this Role self, int value)
        {
            // The flat ExploreDustNum bonus is added to the base first. The sum then goes through
            // the ExploreDust profit, and that result is multiplied by (1 + dust). dust is
            // non-zero only with a season card, and truncation happens once at the end.
            value += self.ProfitData.GetAttr("ExploreDustNum").int_value;

            Fix64 dust = 0;
            if (self.IsInSeasonCard())
            {
                dust = CommonConfig.VipCardExploreDust;
            }

            return (self.GetProfit(value, true, "ExploreDust") * (1 + dust)).int_value;
        }

        public static int GetExploreOnceDust(this Player self, int value)
        {
            return self.Role.GetExploreOnceDust(value);
        }

        public static int GetExploreOnceDiamond(this Role self, int value)
        {
            return self.GetProfit(value, true, "ExploreDiamond");
        }

        public static int GetExploreOnceDiamond(this Player self, int value)
        {
            return self.Role.GetExploreOnceDiamond(value);
        }

        public static int GetExploreOnceBoxChip(this Role self, int value)
        {
            return self.GetProfit(value, true, "ExploreBox");
        }

        public static int GetExploreOnceBoxChip(this Player self, int value)
        {
            return self.Role.GetExploreOnceBoxChip(value);
        }
        #endregion

        #region 探索时间最大值
        public static int GetExploreMaxTime(this Role self)
        {
            //处理秒转换为分钟的情况
            int exploreTimebase = (720 + self.GetProfitInt("ExploreMaxTimeValue")) * 60;
            return self.GetProfit(exploreTimebase, true, "ExploreMaxTime");
        }

        public static int GetExploreMaxTime(this Player self)
        {
            return self.Role.GetExploreMaxTime();
        }

        #endregion

        #region 自动任务
        /// <summary>
        /// 分配任务奖励的钻石
        /// </summary>
        public static int GetAssignBonusDiamond(this Role self, int value)
        {
            // Returns the value unchanged. The assign-task stone and time helpers below do the
            // same.
            return value;
        }

        public static int GetAssignBonusDiamond(this Player self, int value)
        {
            return self.Role.GetAssignBonusDiamond(value);
        }

        public static int GetAssignBonusStone(this Role self, int value)
        {
            return value;
        }

        public static int GetAssignBonusStone(this Player self, int value)
        {
            return self.Role.GetAssignBonusStone(value);
        }

        public static int GetAssignTime(this Role self, int value)
        {
            return value;
        }

        public static int GetAssignTime(this Player self, int value)
        {
            return self.Role.GetAssignTime(value);
        }
        #endregion

        #region 关卡通关
        /// <summary>
        /// 普通本关卡通关金币值
        /// </summary>
        public static int GetPassLevelGold(this Role self, int value)
        {
            // Returns the gold value unchanged. The pass-level exp helper below also returns its
            // input.
            return value;
        }

        public static int GetPassLevelGold(this Player self, int value)
        {
            return self.Role.GetPassLevelGold(value);
        }

        /// <summary>
        /// 普通本关卡通关经验值
        /// </summary>
        public static int GetPassLevelExp(this Role self, int value)
        {
            return value;
        }

        public static int GetPassLevelExp(this Player self, int value)
        {
            return self.Role.GetPassLevelExp(value);
        }
        #endregion

        #region 商店
        /// <summary>
        /// 获取商店物品购买价格
        /// </summary>
        public static int GetShopItemPrice(this Role self, PlayShopConfig config)
        {
            // The flat reduction from config.Attr is applied first. The percentage profit from
            // config.AttrPt is applied only if the price is still positive, so a price already at
            // or below 0 skips it. A negative result is returned as 0. For example, cost 100 with
            // an Attr profit of 20 becomes 80 before AttrPt.
            var value = config.CostCount;
            if (!string.IsNullOrEmpty(config.Attr))
            {
                value -= self.GetProfitInt(config.Attr);
            }
            if (!string.IsNullOrEmpty(config.AttrPt) && value > 0)
            {
                value = self.GetProfit(value, false, config.AttrPt);
            }
            return value >= 0 ? value : 0;
        }

        public static int GetShopItemPrice(this Player self, PlayShopConfig config)
        {
            return self.Role.GetShopItemPrice(config);
        }
        #endregion


        #region 军备库
        /// <summary>
        /// 军备库升级金币消耗
        /// </summary>
        public static int GetArkLabUpgradeGold(this Role self, int value)
        {
            // The ark lab gold, stone and time helpers all return their input unchanged.
            return value;
        }

        public static int GetArkLabUpgradeGold(this Player self, int value)
        {
            return self.Role.GetArkLabUpgradeGold(value);
        }

        /// <summary>
        /// 军备库升级宝石消耗
        /// </summary>
        public static int GetArkLabUpgradeStone(this Role self, int value)
        {
            return value;
        }

        public static int GetArkLabUpgradeStone(this Player self, int value)
        {
            return self.Role.GetArkLabUpgradeStone(value);
        }

        /// <summary>
        /// 军备库升级时间消耗
        /// </summary>
        public static int GetArkLabUpgradeTime(this Role self, int value)
        {
            return value;
        }
        #endregion

        #region 英雄强化
        /// <summary>
        /// 英雄每次成长消耗的金币值
        /// </summary>
        public static int GetHeroUpgradeCostGold(this Role self, int value)
        {
            // Returns the gold cost unchanged. The armor and amplifier upgrade helpers below do
            // the same.
            return value;
        }

        public static int GetHeroUpgradeCostGold(this Player self, int value)
        {
            return self.Role.GetHeroUpgradeCostGold(value);
        }
        #endregion

        #region 战斗装备
        /// <summary>
        /// 一次升级消耗的金币
        /// </summary>
        public static int GetArmorUpgradeCostGold(this Role self, int value)
        {
            return value;
        }

        public static int GetArmorUpgradeCostGold(this Player self, int value)
        {
            return self.Role.GetArmorUpgradeCostGold(value);
        }
        #endregion

        #region 异能源泉
        /// <summary>
        /// 一次升级消耗的金币
        /// </summary>
        public static int GetAmplifierUpgradeCostGold(this Role self, int value)
        {
            return value;
        }

        public static int GetAmplifierUpgradeCostGold(this Player self, int value)
        {
            return self.Role.GetAmplifierUpgradeCostGold(value);
        }
        #endregion

        public static int GetDailyBossBuyCount(this Role self)
        {
            // Purchasable daily boss attempts come entirely from the DailyBossPayCount profit, so
            // a role without it gets 0.
            return self.GetProfitInt(RoleAttrType.DailyBossPayCount);
        }

        public static int GetDailyBossBuyCount(this Player self)
        {
            return self.Role.GetDailyBossBuyCount();
        }

        public static int GetDailyBossFreeCount(this Role self)
        {
            return 3;
        }

        public static int GetDailyBossFreeCount(this Player self)
        {
            return self.Role.GetDailyBossFreeCount();
        }

        public static int GetDailyBossMaxCount(this Role self)
        {
            // Three free attempts plus the battles already bought today, read from
            // DailyBossInfo.BattleBuy.
            return self.GetDailyBossFreeCount() + self.DailyBossInfo.BattleBuy;
        }

        public static int GetDailyBossMaxCount(this Player self)
        {
            return self.Role.GetDailyBossMaxCount();
        }


        #region 抽卡次数限制
        public static int GetTotalDailyFreeNormalDraw(this Role self)
        {
            // One free normal draw a day plus the NormalDrawFreeMore profit. GetTotalDailyFreeDraw
            // below uses DrawFreeMore the same way.
            return 1 + self.GetProfitInt(RoleAttrType.NormalDrawFreeMore);
        }

        public static int GetTotalDailyFreeDraw(this Role self)
        {
            return 1 + self.GetProfitInt(RoleAttrType.DrawFreeMore);
        }

        public static int GetTotalDailyFreeNormalDraw(this Player self)
        {
            return self.Role.GetTotalDailyFreeNormalDraw();
        }

        public static int GetTotalDailyFreeDraw(this Player self)
        {
            return self.Role.GetTotalDailyFreeDraw();
        }
        #endregion

        public static int GetTotalDailyRemnantFreeDraw(this Role self)
        {
            // 羁绊池抽卡每天增加一次免费抽的机会
            return 1;
        }

        public static int GetTotalDailyShapeFreeDraw(this Role self)
        {
            return 1;
        }

        public static int GetTotalDailyRemnantFreeDraw(this Player self)
        {
            return self.Role.GetTotalDailyRemnantFreeDraw();
        }
        public static int GetRemnantMaxDiamondTimes(this Role self)
        {
            // Default cap of 20 diamond draws, raised to 50 with the collection card.
            int totalTimes = 20;
            if (self.IsInCollectionCard())
            {
                totalTimes += 30;
            }
            return totalTimes;
        }

        /// <summary>
        /// A batch of 10 costs 2000 flat. Any other count costs 220 each. The card discount uses
        /// integer math, so 1 draw costs 198 and 10 draws cost 1800. A count of 0 costs 0.
        /// </summary>
        public static int GetRemnantDiamondCost(this Role self, int times)
        {
            int value = 0;
            if (times == 10)
            {
                value = 2000;
            }
            else
            {
                value = 220 * times;
            }

            if (self.IsInCollectionCard()) // 如果有至尊羁绊卡 则单抽钻石价格折扣
            {
                value = value * 90 / 100;
            }
            return value;
        }

        public static int GetTotalDailyShapeFreeDraw(this Player self)
        {
            return self.Role.GetTotalDailyShapeFreeDraw();
        }

        public static int GetExploreQuickFreeTimes(this Role self, long time = -1)
        {
            // Starts at 1 free quick explore. The explore card adds 2, and each open rune or wish
            // theme adds 1, for at most 5. A time of -1 is passed through to IsInExploreCard as
            // given.
            var value = 1;

            if (self.IsInExploreCard(time)) { value += 2; }

            var theme = self.GetThemeByType(ThemeConfig.TypeRune);
            if (theme != null && theme.IsOpening()) { value += 1; };

            theme = self.GetThemeByType(ThemeConfig.TypeWish);
            if (theme != null && theme.IsOpening()) { value += 1; }

            return value;
        }

        public static int GetExploreQuickFreeTimes(this Player self)
        {
            return self.Role.GetExploreQuickFreeTimes();
        }

        public static int GetExploreQuickMaxTimes(this Role self, long time = -1)
        {
            // Base 3 plus the ExploreQuickPayNum profit. The explore card adds 6 in total, and
            // each open rune or wish theme adds 3. With no profit and all three active, the cap is
            // 15.
            int maxTimes = 3 + self.GetProfitInt(RoleAttrType.ExploreQuickPayNum);
            if (self.IsInExploreCard(time))
            {
                maxTimes += 2;
                maxTimes += 4;
            }

            var theme = self.GetThemeByType(ThemeConfig.TypeRune);
            if (theme != null && theme.IsOpening()) { maxTimes += 1; maxTimes += 2; };

            theme = self.GetThemeByType(ThemeConfig.TypeWish);
            if (theme != null && theme.IsOpening()) { maxTimes += 1; maxTimes += 2; }

            return maxTimes;
        }

        public static int GetExploreQuickMaxTimes(this Player self)
        {
            // Uses the default time of -1 for the card check.
            return self.Role.GetExploreQuickMaxTimes();
        }

        public static int GetShapeDrawMaxDaimondTimes(this Role self)
        {
            // Same caps as the collection draw: 20 diamond draws, or 50 with the shape card.
            int totalTimes = 20;
            if (self.IsInShapeCard())
            {
                totalTimes += 30;
            }
            return totalTimes;
        }

        /// <summary>
        /// Same pricing as GetRemnantDiamondCost, but the 90% discount depends on the shape card
        /// instead of the collection card.
        /// </summary>
        public static int GetShapeDrawDiamondCost(this Role self, int times)
        {
            int value = 0;
            if (times == 10)
            {
                value = 2000;
            }
            else
            {
                value = 220 * times;
            }

            if (self.IsInShapeCard()) // 如果有至尊卡 则单抽钻石价格折扣
            {
                value = value * 90 / 100;
            }
            return value;
        }

        #region 广告
        public static int GetAdsBonusCount(this Role self)
        {
            // Fixed count of 9 ad bonuses, with no profit attribute applied.
            return 9;
        }

        public static int GetAdsBonusCount(this Player self)
        {
            return self.Role.GetAdsBonusCount();
        }

        public static bool IsAdsBonusUpgraded(this Role self)
        {
            // Always false in this code, as is CanAdsAllReceive below.
            return false;
        }
        public static bool IsAdsBonusUpgraded(this Player self)
        {
            return self.Role.IsAdsBonusUpgraded();
        }
        public static bool CanAdsAllReceive(this Role self)
        {
            return false;
        }
        #endregion
    }
}
