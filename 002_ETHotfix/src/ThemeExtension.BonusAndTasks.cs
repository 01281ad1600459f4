/*
 * Extension methods on Theme that track per-stage bonus claims, compute task progress and
 * completion, resolve theme configs, and validate present draws. Stage and task claims live in
 * Theme's flag stores (BonusFlag, FreeBonusFlag, VipBonusFlag, TaskBonusFlag, TaskVipBonusFlag),
 * and scans over them are bounded by GetMaxNo or the task category's MaxId. Configs are reached
 * through ThemesConfigCategory by the theme's ID, then its stage or task category. Task checks
 * dispatch on the theme's runtime subtype, then fall to GetTaskProgValue overloads that read
 * progress fields on the theme or its Domain. HasBonus and HasTaskBonus combine a finished check
 * with the matching claimed flag.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    public static partial class ThemeExtension
    {
        /// <summary>
        /// Returns the first stage number whose free-bonus flag is unset, or -1 when the scan finds
        /// none within maxNo; passing -1 scans up to GetMaxNo.
        /// </summary>
        public static int FirstUnBonusFree(this Theme self, int maxNo = -1)
        {
            if (maxNo == -1)
            {
                maxNo = self.GetMaxNo();
            }
            
            // FirstFalse may return a value past maxNo, which the check below turns into -1 so
            // callers get a single "nothing left" value.
            var no = Theme.FreeBonusFlag.FirstFalse(self, maxNo);
            if (maxNo >= no)
            {
                return no;
            }
            return -1;
        }
        public static void SetBonused(this Theme self, int no, bool flag = true)
        {
            Theme.BonusFlag.Set(self, no, flag);
        }

        public static void SetVipBonused(this Theme self, int no, bool flag = true)
        {
            Theme.VipBonusFlag.Set(self, no, flag);
        }

        public static bool IsVipBonused(this Theme self, int no)
        {
            return Theme.VipBonusFlag.Check(self, no);
        }

        /// <summary>
        /// True once the count of VIP-claimed stages reaches the stage count; with no stage
        /// category GetMaxNo gives 0, so the test 0 &gt;= 0 reports true.
        /// </summary>
        public static bool IsAllVipBonused(this Theme self)
        {
            var maxNo = self.GetMaxNo();
            return Theme.VipBonusFlag.TotalTrue(self, maxNo) >= maxNo;
        }

        public static int TotalBonused(this Theme self)
        {
            return Theme.BonusFlag.TotalTrue(self, self.GetMaxNo());
        }

        public static int TotalBonused(this Theme self, int maxNo)
        {
            return Theme.BonusFlag.TotalTrue(self, maxNo);
        }

        /// <summary>
        /// Same search as FirstUnBonusFree but over BonusFlag; only the exact value -1 selects the
        /// default bound, while FirstUnBonusTask treats any negative value that way.
        /// </summary>
        public static int FirstUnBonus(this Theme self, int maxNo = -1)
        {
            if (maxNo == -1)
            {
                maxNo = self.GetMaxNo();
            }
            
            var no = Theme.BonusFlag.FirstFalse(self, maxNo);
            if (maxNo >= no)
            {
                return no;
            }
            return -1;
        }

        public static int FirstUnBonusVip(this Theme self)
        {
            var maxNo = self.GetMaxNo();
            var no = Theme.VipBonusFlag.FirstFalse(self, maxNo);
            if (maxNo >= no)
            {
                return no;
            }
            return -1;
        }

        /// <summary>
        /// Yields BonusState.Unfinish until the stage is finished, then Bonused or CanBonus
        /// depending on the claim flag.
        /// </summary>
        public static int GetBonusState(this Theme self, int no)
        {
            if (IsFinish(self, no))
            {
                return IsBonused(self, no) ? BonusState.Bonused : BonusState.CanBonus;
            }
            return BonusState.Unfinish;
        }
        
        /// <summary>
        /// For a finished but unclaimed task this returns the literal 4 when isRed is true and 0
        /// otherwise, not BonusState.CanBonus; only the Bonused and Unfinish results use the shared
        /// constants.
        /// </summary>
        public static int GetTaskBonusState(this Theme self, int no, bool isRed = true)
        {
            if (IsTaskFinish(self, no))
            {
                return IsTaskBonused(self, no) ? BonusState.Bonused : (isRed ? 4 : 0);
            }
            return BonusState.Unfinish;
        }

        public static bool HasBonus(this Theme self, int no)
        {
            // The claimed flag is tested first, so the finish check is skipped for stages already
            // taken.
            return !IsBonused(self, no) && IsFinish(self, no);
        }

        public static bool HasVipBonus(this Theme self, int no)
        {
            // Requires the theme's IsVip as well as an unclaimed VIP flag and a finished stage;
            // the normal bonus flag plays no part here.
            return self.IsVip && !IsVipBonused(self, no) && IsFinish(self, no);
        }

        public static void ClearBonused(this Theme self)
        {
            Theme.BonusFlag.Clear(self, self.GetMaxNo());
        }

        private static void ClearVipBonused(this Theme self)
        {
            Theme.VipBonusFlag.Clear(self, self.GetMaxNo());
        }

        public static List<BonusInfo> GetBonusInfos(this Theme self, int no)
        {
            return self.GetConfig(no).GetBonusInfos();
        }

        /// <summary>
        /// Checks run in order: a missing or disabled config, then the StartTime/EndTime window,
        /// then the unlock rule evaluated against the owning Domain; any failure closes the theme.
        /// </summary>
        public static bool IsOpening(this Theme self)
        {
            var config = ThemesConfigCategory.Instance.Get(self.ID);
            if (config == null || config.Disable) return false;
            if (self.IsExpired()) return false;
            if (!config.IsUnlock(self.Domain)) return false;
            return true;
        }

        /// <summary>
        /// A bound of 0 means no limit on that side. Before the start counts as expired too, and
        /// the end is exclusive: with EndTime 200, a Now of 200 already reports expired.
        /// </summary>
        public static bool IsExpired(this Theme self)
        {
            var now = DateMgr.Game.Now;
            if (self.StartTime > 0 && now < self.StartTime) return true;
            if (self.EndTime > 0 && self.EndTime <= now) return true;
            return false;
        }

        public static bool CanUpgrade(this Theme self)
        {
            return ThemesConfigCategory.Instance.CanUpgrade(self.ID);
        }

        /// <summary>
        /// Walks every stage config, skips free ones, and for each paid stage both advances
        /// progress through AddProgress and collects its rewards, so calling it changes the theme's
        /// progress as well as building the reward list.
        /// </summary>
        public static List<BonusInfo> GetUpgradeBonus(this Theme self)
        {
            var bonus = BonusInfos.Create();
            foreach (var config in self.GetConfigs())
            {
                if (config.Value.IsFree()) continue;
                self.AddProgress(config.Value.No);
                bonus.Add(config.Value.GetBonusInfos());
            }
            return bonus.Export();
        }

        /// <summary>
        /// A missing stage config yields int.MaxValue, a condition no ordinary progress value
        /// reaches.
        /// </summary>
        public static int GetCondition(this Theme self, int no)
        {
            var config = self.GetConfig(no);
            if (config != null)
            {
                return config.Cond;
            }
            return int.MaxValue;
        }

        /// <summary>
        /// The second condition defaults to 1 when the stage config is missing.
        /// </summary>
        public static int GetCondition2(this Theme self, int no)
        {
            var config = self.GetConfig(no);
            if (config != null)
            {
                return config.Cond2;
            }
            return 1;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ThemeConfigCategory GetCategory(this Theme self)
        {
            return ThemesConfigCategory.Instance.Get(self.ID).GetCategory();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ThemesConfig GetConfig(this Theme self)
        {
            return ThemesConfigCategory.Instance.Get(self.ID);
        }

        /// <summary>
        /// The null-conditional makes this return null when the theme has no stage category,
        /// instead of throwing.
        /// </summary>
        public static ThemeConfig GetConfig(this Theme self, int no)
        {
            return self.GetCategory()?.GetConfig(self, no);
        }

        public static ThemeConfig GetFirstConfig(this Theme self)
        {
            return self.GetCategory()?.GetFirst(self);
        }
        
        public static ThemeConfig GetLastConfig(this Theme self)
        {
            return self.GetCategory()?.GetLast(self);
        }

        public static Dictionary<int, ThemeConfig> GetConfigs(this Theme self)
        {
            return self.GetCategory()?.GetConfigs(self);
        }

        /// <summary>
        /// Falls back to 0 when there is no stage category, which makes every flag scan bounded by
        /// it empty.
        /// </summary>
        public static int GetMaxNo(this Theme self)
        {
            return self.GetCategory()?.GetMaxNo(self) ?? 0;
        }

        /// <summary>
        /// Picks the progress source by the theme's runtime type. In a C# switch the default label
        /// is taken only when no case matches, whatever its position, and the first matching type
        /// case wins. This dispatch must stay in step with IsTaskFinish, which compares the same
        /// sources against config.Cond.
        /// </summary>
        public static int GetTaskProg(this Theme self, int taskId)
        {
            switch (self)
            {
                default:
                    var config = self.GetTaskConfig(taskId);
                    return config != null ? self.GetTaskProgValue(config, config.Task) : 0;
                case ThemeGiftTask _:
                case ThemeHomoTask _:
                case ThemeShopLevel _:
                case ThemeBlindBox _:
                    // These subtypes share one counter, ProgValue, for all their tasks.
                    return self.ProgValue;
                case FireworksDraw d:
                    var fConfig = self.GetTaskConfig(taskId);
                    // The task's Group chooses the counter: group 0 reads ProgValue, any other
                    // group reads ProgValue3.
                    return fConfig.Group == 0 ? d.ProgValue : d.ProgValue3;
                case ThemeStepCharge _:
                    // Progress here is the number of claimed stages, not a task-specific counter.
                    return self.TotalBonused();
                case ThemeRush _:
                    return self.ShareProgValue;
                case RallyMatch _:
                    var taskConfig1 = self.GetTaskConfig(taskId);
                    return self.GetTaskProgValue(taskConfig1, taskConfig1.Task);
                case CarnivalCard card:
                    var taskConfig2 = self.GetTaskConfig(taskId);
                    // Calling on the subtype-typed variable binds at compile time to the most
                    // specific GetTaskProgValue overload; a Theme-typed call would always reach
                    // the general overload, which is why each subtype has its own case.
                    return taskConfig2 != null ? card.GetTaskProgValue(taskConfig2, taskConfig2.Task) : 0;
                case ValentineQuestion vq:
                    var taskConfig3 = self.GetTaskConfig(taskId);
                    return taskConfig3 != null ? vq.GetTaskProgValue(taskConfig3, taskConfig3.Task) : 0;
                case MidAutumnStack stack:
                    var taskConfig4 = self.GetTaskConfig(taskId);
                    return taskConfig4 != null ? stack.GetTaskProgValue(taskConfig4, taskConfig4.Task) : 0;
                case YummyFlappy flappy:
                    var taskConfig5 = self.GetTaskConfig(taskId);
                    return taskConfig5 != null ? flappy.GetTaskProgValue(taskConfig5, taskConfig5.Task) : 0;
                case IceSnowDraw _:
                case SpringOutingDraw _:
                    return self.ProgValue3;
                case ThemeCampTask camp:
                    var taskConfig6 = self.GetTaskConfig(taskId);
                    // Camp tasks are keyed by the config's TaskId, which GetCampWarTaskProgress
                    // treats as the camp-war statistic type.
                    return taskConfig6 != null ? camp.GetCampWarTaskProgress(taskConfig6.TaskId) : 0;
                case ThemeGroupTask _:
                    var groupTaskConfig = self.GetTaskConfig(taskId);
                    // Group 0 reads ProgValue and any other group reads ProgValue2.
                    return groupTaskConfig.Group == 0 ? self.ProgValue : self.ProgValue2;
                case YummySynthesis syn:
                    var taskConfig7 = self.GetTaskConfig(taskId);
                    return taskConfig7 != null ? syn.GetTaskProgValue(taskConfig7, taskConfig7.Task) : 0;
                case DodgeBall ball:
                    var taskConfig8 = self.GetTaskConfig(taskId);
                    return taskConfig8 != null ? ball.GetTaskProgValue(taskConfig8, taskConfig8.Task) : 0;
                case Goldfish dish:
                    var taskConfig9 = self.GetTaskConfig(taskId);
                    return taskConfig9 != null ? dish.GetTaskProgValue(taskConfig9, taskConfig9.Task) : 0;
                case PaperKite kite:
                    var taskConfig10 = self.GetTaskConfig(taskId);
                    return taskConfig10 != null ? kite.GetTaskProgValue(taskConfig10, taskConfig10.Task) : 0;
                case BubbleDragon dragon:
                    var taskConfig11 = self.GetTaskConfig(taskId);
                    return taskConfig11 != null ? dragon.GetTaskProgValue(taskConfig11, taskConfig11.Task) : 0;
                case ThemeJumpMapGame game:
                    var taskConfig12 = self.GetTaskConfig(taskId);
                    return taskConfig12 != null ? game.GetTaskProgValue(taskConfig12, taskConfig12.Task) : 0;
                case ThemeMergeBigWatermelon bw:
                    var taskConfig13 = self.GetTaskConfig(taskId);
                    return taskConfig13 != null ? bw.GetTaskProgValue(taskConfig13, taskConfig13.Task) : 0;
            }
        }

        /// <summary>
        /// The parameter named task is the per-theme ThemeTaskConfig (holding TaskArg), and config
        /// is its pool entry whose Id selects the statistic; callers pass (config, config.Task).
        /// </summary>
        static int GetTaskProgValue(this CarnivalCard self, ThemeTaskConfig task, ThemeTaskPoolConfig config)
        {
            switch (config.Id)
            {
                case ThemeTaskConfigId.CarnivalDailyCard:
                    // TaskArg narrows the card count to the kind named by the task.
                    return self.GetDailyCardNum(task.TaskArg);
                case ThemeTaskConfigId.CarnivalDailyScore:
                    return self.DailyScore;
                case ThemeTaskConfigId.CarnivalTotalScore:
                    return self.TotalScore;
                case ThemeTaskConfigId.CarnivalTotalCard:
                    return self.GetTotalCardNum(task.TaskArg);
                case ThemeTaskConfigId.CarnivalSerialTimes:
                    return self.MaxSerialTimes;
                default:
                    return 0;
            }
        }

        static int GetTaskProgValue(this ValentineQuestion self, ThemeTaskConfig task, ThemeTaskPoolConfig config)
        {
            switch (config.Id)
            {
                case ThemeTaskConfigId.ValentineQuestion:
                    return self.JoinTimes;
                default:
                    return 0;
            }
        }
        
        static int GetTaskProgValue(this YummyFlappy self, ThemeTaskConfig task, ThemeTaskPoolConfig config)
        {
            switch (config.Id)
            {
                case ThemeTaskConfigId.YummyFlappyJoinTimes:
                    return self.JoinTimes;
                case ThemeTaskConfigId.YummyFlappyDailyScore:
                    return self.DailyScore;
                case ThemeTaskConfigId.YummyFlappyTotalScore:
                    // The explicit cast narrows TotalScore to int for the comparison with Cond.
                    return (int)self.TotalScore;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The general progress source. Pool entries marked IsSpecific use the SpecificTaskType id
        /// space and read account-wide values from Domain; all others use ThemeTaskConfigId. The
        /// two sets of ids are matched in separate switches, so the same number can mean different
        /// tasks depending on IsSpecific.
        /// </summary>
        static int GetTaskProgValue(this Theme self, ThemeTaskConfig task, ThemeTaskPoolConfig config)
        {
            if (config.IsSpecific)
            {
                switch (config.Id)
                {
                    case SpecificTaskType.TaskSign:
                        return self.StepDays;
                    case SpecificTaskType.TaskPass:
                        return self.Domain.TotalPassLevel;
                    case SpecificTaskType.TaskVip:
                        return self.Domain.VipLevel;
                    case SpecificTaskType.TaskLevel:
                        return self.Domain.Level;
                    case SpecificTaskType.TaskTower:
                        // Reports one less than the profile's TowerLevel.
                        return self.Domain.Profile.TowerLevel - 1;
                    case SpecificTaskType.MapLevel:
                        // TaskArg picks which world level's use-time record is read.
                        return self.Domain.GetRecord(RecordKey.WorldLevelUseTime, task.TaskArg);
                    case SpecificTaskType.SecretMap:
                        return self.Domain.SecretMapInfo.GetFinishValue(task.TaskArg);
                    case SpecificTaskType.ChipLevel:
                        return self.Domain.PowerChip.Level;
                    case SpecificTaskType.BattleTime:
                        return self.Domain.GetRecord(RecordKey.BattleTime);
                    case SpecificTaskType.BattleWin:
                        return 0;
                    case SpecificTaskType.ExercisePveBeginner:
                        return self.Domain.Profile.IsExercisePveBeginnerFinish() ? 1 : 0;
                    case SpecificTaskType.ExercisePveAdvance:
                        return self.Domain.Profile.IsExercisePveAdvanceFinish() ? 1 : 0;
                    case SpecificTaskType.ExercisePvpBeginner:
                        return self.Domain.Profile.IsExercisePvpBeginnerFinish() ? 1 : 0;
                    case SpecificTaskType.ExercisePvpAdvance:
                        return self.Domain.Profile.IsExercisePvpAdvanceFinish() ? 1 : 0;
                    case SpecificTaskType.LegionJoin:
                        return self.Domain.Legion.IsJoin ? 1 : 0;
                    case SpecificTaskType.EngineTalentLevel:
                        return self.Domain.EngineTalentInfo.Level;
                    default:
                        return 0;
                }
            }

            switch (config.Id)
            {
                case ThemeTaskConfigId.FreeBonus:
                    return 1;
                case ThemeTaskConfigId.Login:
                    // Counts as done from the second step day onward: StepDays 1 gives 0, StepDays
                    // 2 gives 1.
                    return self.StepDays >= 2 ? 1 : 0;
                case ThemeTaskConfigId.AllFinish:
                    int maxId = self.GetTaskCategory().MaxId;
                    // Progress is the number of claimed task flags up to the category's MaxId, so
                    // it rises as other tasks are claimed.
                    return Theme.TaskBonusFlag.TotalTrue(self, maxId);
                case ThemeTaskConfigId.CampWarAttackToken:
                case ThemeTaskConfigId.CampWarMoveToken:
                case ThemeTaskConfigId.CampWarAttackTime:
                case ThemeTaskConfigId.CampWarShopBuyTime:
                case ThemeTaskConfigId.CampWarHonor:
                case ThemeTaskConfigId.CampWarOccupyCity:
                case ThemeTaskConfigId.CampWarCompleteTaskCount:
                    var campWarActivity = self as ThemeCampTask;
                    // Only a ThemeCampTask has camp-war stats; any other theme reports 0 for these
                    // ids.
                    return campWarActivity == null ? 0 : campWarActivity.GetCampWarTaskProgress(config.Id);
                case ThemeTaskConfigId.CardMonth:
                case ThemeTaskConfigId.CardSeason:
                    return self.Domain.IsInSeasonCard() ? 1 : 0;
                case ThemeTaskConfigId.CardBoundMonth:
                case ThemeTaskConfigId.CardBoundSeason:
                    return self.Domain.IsInMonthCard() ? 1 : 0;
                case ThemeTaskConfigId.ShareTimes:
                case ThemeTaskConfigId.SquareFreeShareTimes:
                    // A binary task: any positive ProgLong3 counts as 1.
                    return self.ProgLong3 > 0 ? 1 : 0;
                case ThemeTaskConfigId.ShareCount:
                case ThemeTaskConfigId.SquareShareCount:
                    // Clamps the long counter to int: a ProgLong2 of 3,000,000,000 reports
                    // int.MaxValue instead of wrapping.
                    return self.ProgLong2 < int.MaxValue ? (int)self.ProgLong2 : int.MaxValue;
                case ThemeTaskConfigId.NoviceStageFirstPass:
                    var category = self.GetTaskCategory();
                    // TaskArg names a group of tasks whose ids span minFirstPassId to
                    // maxFirstPassId; progress is the number of claimed flags in that span.
                    var (minFirstPassId, maxFirstPassId) = category.GetBounds(task.TaskArg);
                    var firstUnBonusId = Theme.TaskBonusFlag.FirstFalse(self, maxFirstPassId, minFirstPassId);
                    // The distance from the lower bound to the first unclaimed id counts the
                    // unbroken run of claimed ids; the loop then adds each claimed id after the
                    // gap. If the span is 10 to 14, ids 10, 11 and 13 are claimed and FirstFalse
                    // yields 12, progress is 2 from the run plus 1 for id 13, giving 3.
                    var progress = firstUnBonusId - minFirstPassId;
                    for (int i = firstUnBonusId + 1; i <= maxFirstPassId; i++)
                    {
                        if (Theme.TaskBonusFlag.Check(self, i)) progress += 1;
                    }
                    return progress;
                case ThemeTaskConfigId.PetroniumActTaskId2:
                    return self.ProgValue3;
                case ThemeTaskConfigId.RelicSeasonTaskFinishNumber:
                    return self.ProgValue2;
                case ThemeTaskConfigId.RelicSeasonBeFinishedTask:
                case ThemeTaskConfigId.CampDiplomaticMisionFinishTimes:
                    return self.ProgValue;
                case ThemeTaskConfigId.WorldTreasureFreeTimes:
                    return self.Domain.GetDailyRecord(RecordKey.WorldTreasureFreeTimes);
                case ThemeTaskConfigId.WorldTreasureBoughtTimes:
                    return self.Domain.GetDailyRecord(RecordKey.WorldTreasureBoughtTimes);
                case ThemeTaskConfigId.TreasureFreeTimes:
                    return self.Domain.GetDailyTaskProg(DailyTaskType.TreasureFree);
                case ThemeTaskConfigId.TreasureActiveTimes:
                    return self.Domain.GetDailyTaskProg(DailyTaskType.TreasureActive);
                case ThemeTaskConfigId.TreasureWorldActiveTimes:
                    return self.Domain.GetDailyTaskProg(DailyTaskType.TreasureWorldActive);
                case ThemeTaskConfigId.FriendSays:
                    // ProgValue3 holds a day-start time; the task counts only when it equals
                    // today's start, so it resets each game day.
                    return self.ProgValue3 == DateMgr.Game.GetDayStartTime() ? 1 : 0;
                case ThemeTaskConfigId.CustomStarVictory:
                    // Progress counts only while the theme's Step equals the task's TaskArg; on
                    // any other step it reads 0.
                    return self.Step == task.TaskArg ? self.ProgValue : 0;
                case ThemeTaskConfigId.LandTruce:
                case ThemeTaskConfigId.Petbetikkipi:
                    // Both ids are binary: any positive ProgValue counts as 1.
                    return self.ProgValue > 0 ? 1 : 0;
                case ThemeTaskConfigId.TrainShoppingCount:
                case ThemeTaskConfigId.TrainShOrderCount:
                    return self.ProgValue;
                case ThemeTaskConfigId.WinOpenChainStarMatch:
                case ThemeTaskConfigId.RelicHuntingLevel:
                    return self.ProgValue2;
                case ThemeTaskConfigId.CoastGuardFishingTimes:
                    return self.Domain.GetDailyRecord(RecordKey.CoastGuardFishingTimes);
                case ThemeTaskConfigId.CampWarActivity:
                    return self.Domain.GetDailyRecord(RecordKey.CampWarActivity);
                case ThemeTaskConfigId.TrainDailyLoginAward:
                    return self.ProgValue2;
                case ThemeTaskConfigId.LegionDefence:
                    return self.Domain.GetDailyRecord(RecordKey.LegionDefence);
                case ThemeTaskConfigId.ThemechestLimitPack:
                    return self.ProgValue;
                case ThemeTaskConfigId.SingularXueqiu:
                    return self.ProgValue3;
                default:
                    // Ids without a dedicated case read a stored counter. A ThemeTrain keys it by
                    // the task's TaskId; other themes key it by the config's Id.
                    int taskId = task.Id;
                    if (self is ThemeTrain)
                    {
                        taskId = task.TaskId;
                    }

                    // With no DataKey the counter comes from Theme's per-task TaskProgValue store;
                    // otherwise the named integer value on the theme is used.
                    if (string.IsNullOrEmpty(config.DataKey))
                    {
                        return Theme.TaskProgValue.Get(self, taskId);
                    }

                    return self.GetInt(config.DataKey);
            }
        }

        /// <summary>
        /// Reads the Domain's camp-war stats only when their Version equals this theme's StartTime;
        /// otherwise it reports 0, so stats from a different camp war do not count toward this
        /// theme's tasks.
        /// </summary>
        static int GetCampWarTaskProgress(this ThemeCampTask self, int taskType)
        {
            var campWarInfo = self.Domain.CampWarInfo;
            if (campWarInfo.Version != self.StartTime)
            {
                return 0;
            }

            switch (taskType)
            {
                case ThemeTaskConfigId.CampWarAttackToken:
                    return campWarInfo.AttackTokenUsed;
                case ThemeTaskConfigId.CampWarMoveToken:
                    return campWarInfo.MoveTokenUsed;
                case ThemeTaskConfigId.CampWarAttackTime:
                    return campWarInfo.AttackTimes;
                case ThemeTaskConfigId.CampWarShopBuyTime:
                    return campWarInfo.ShopBuyTimes;
                case ThemeTaskConfigId.CampWarHonor:
                    return campWarInfo.HonorGained;
                case ThemeTaskConfigId.CampWarOccupyCity:
                    return campWarInfo.OccupyCityCount;
                case ThemeTaskConfigId.CampWarCompleteTaskCount:
                    return self.GetCampWarCompletedTaskCount();
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Counts claimed task flags with ids below the first id of the CampWarCompleteTaskCount
        /// group. If that group starts at id 8, flags 1 to 7 are counted; a start of 1 or less
        /// leaves nothing below it, so 0 is returned.
        /// </summary>
        static int GetCampWarCompletedTaskCount(this ThemeCampTask self)
        {
            var taskCategory = self.GetTaskCategory();
            var campWarStatConfigBegin = taskCategory.GetBounds(ThemeTaskConfigId.CampWarCompleteTaskCount).Item1;
            if (campWarStatConfigBegin <= 1)
            {
                return 0;
            }

            return Theme.TaskBonusFlag.TotalTrue(self, campWarStatConfigBegin - 1);
        }

        /// <summary>
        /// Returns false for an unknown task id, then compares the same progress source GetTaskProg
        /// would use with config.Cond. A few subtypes add extra gates that GetTaskProg does not
        /// have, noted below.
        /// </summary>
        public static bool IsTaskFinish(this Theme self, int taskId)
        {
            var config = self.GetTaskConfig(taskId);
            if (config == null) return false;
            switch (self)
            {
                case BossRiseBattle _:
                    // Unless the task is marked Reset 1, it can only finish while the theme's
                    // TaskStep equals the task's TaskArg.
                    if (config.Reset != 1 && config.TaskArg != self.TaskStep)
                    {
                        return false;
                    }
                    return self.GetTaskProgValue(config, config.Task) >= config.Cond;
                case ThemeGiftTask _:
                case ThemeHomoTask _:
                case ThemeShopLevel _:
                case ThemeBlindBox _:
                    return self.ProgValue >= config.Cond;
                case FireworksDraw d:
                    return (config.Group == 0 ? d.ProgValue : d.ProgValue3) >= config.Cond;
                case ThemeRush _:
                    return self.ShareProgValue >= config.Cond;
                case ThemeHeroPlay _:
                case ThemeStepCharge _:
                    // ThemeHeroPlay and ThemeStepCharge count claimed stages against Cond.
                    return self.TotalBonused() >= config.Cond;
                case CarnivalCard card:
                    return card.GetTaskProgValue(config, config.Task) >= config.Cond;
                case ValentineQuestion vq:
                    return vq.GetTaskProgValue(config, config.Task) >= config.Cond;
                case MidAutumnStack stack:
                    return stack.GetTaskProgValue(config, config.Task) >= config.Cond;
                case YummyFlappy flappy:
                    return flappy.GetTaskProgValue(config, config.Task) >= config.Cond;
                case RallyMatch _:
                    return self.GetTaskProgValue(config, config.Task) >= config.Cond;
                case IceSnowDraw _:
                case SpringOutingDraw _:
                    return self.ProgValue3 >= config.Cond;
                case ThemeCampTask camp:
                    return camp.GetCampWarTaskProgress(config.TaskId) >= config.Cond;
                case ThemeGroupTask _:
                    return (config.Group == 0 ? self.ProgValue : self.ProgValue2) >= config.Cond;
                case ThemeTrain _:
                    // Tasks whose Group is later than the theme's StepDays cannot finish yet,
                    // whatever their progress.
                    if (config.Group > self.StepDays) return false;
                    return self.GetTaskProgValue(config, config.Task) >= config.Cond;
                case ThemeFreeHero _:
                    // The FreeThemeReturn task reads ProgValue directly; other tasks of this theme
                    // use the general overload.
                    if (config.TaskId == ThemeTaskConfigId.FreeThemeReturn)
                    {
                        return self.ProgValue >= config.Cond;
                    }
                    return self.GetTaskProgValue(config, config.Task) >= config.Cond;
                case YummySynthesis syn:
                    return syn.GetTaskProgValue(config, config.Task) >= config.Cond;
                case DodgeBall ball:
                    return ball.GetTaskProgValue(config, config.Task) >= config.Cond;
                case Goldfish gold:
                    return gold.GetTaskProgValue(config, config.Task) >= config.Cond;
                case PaperKite kite:
                    return kite.GetTaskProgValue(config, config.Task) >= config.Cond;
                case BubbleDragon dragon:
                    return dragon.GetTaskProgValue(config, config.Task) >= config.Cond;
                case ThemeJumpMapGame game:
                    return game.GetTaskProgValue(config, config.Task) >= config.Cond;
                case ThemeMergeBigWatermelon watermelon:
                    return watermelon.GetTaskProgValue(config, config.Task) >= config.Cond;
                default:
                    return self.GetTaskProgValue(config, config.Task) >= config.Cond;
            }
        }

        public static bool HasTaskBonus(this Theme self, int taskId)
        {
            // Short-circuits on the claimed flag, so the finish computation runs only for
            // unclaimed tasks.
            return !self.IsTaskBonused(taskId) && self.IsTaskFinish(taskId);
        }

        public static bool IsTaskBonused(this Theme self, int taskId)
        {
            return Theme.TaskBonusFlag.Check(self, taskId);
        }

        public static bool IsTaskVipBonused(this Theme self, int taskId)
        {
            return Theme.TaskVipBonusFlag.Check(self, taskId);
        }

        public static bool IsTaskAllBonused(this Theme self)
        {
            int maxId = self.GetTaskCategory().MaxId;
            // True when the claimed count reaches MaxId, so the result depends on task ids running
            // from 1 to MaxId; a MaxId of 0 reports true.
            return Theme.TaskBonusFlag.TotalTrue(self, maxId) >= maxId;
        }

        public static int TotalTaskBonused(this Theme self)
        {
            int maxId = self.GetTaskCategory().MaxId;
            return Theme.TaskBonusFlag.TotalTrue(self, maxId);
        }

        /// <summary>
        /// Any negative maxId selects the category's MaxId; a result from FirstFalse past maxId
        /// becomes -1.
        /// </summary>
        public static int FirstUnBonusTask(this Theme self, int maxId = -1)
        {
            if (maxId < 0)
            {
                maxId = self.GetTaskCategory().MaxId;
            }
            
            var id = Theme.TaskBonusFlag.FirstFalse(self, maxId);
            if (maxId >= id)
            {
                return id;
            }
            return -1;
        }

        public static void SetTaskBonused(this Theme self, int taskId, bool flag = true)
        {
            Theme.TaskBonusFlag.Set(self, taskId, flag);
        }
        
        public static void SetTaskVipBonused(this Theme self, int taskId, bool flag = true)
        {
            Theme.TaskVipBonusFlag.Set(self, taskId, flag);
        }

        public static void ClearTaskBonused(this Theme self)
        {
            // Clears task claim flags up to GetMaxTaskId.
            Theme.TaskBonusFlag.Clear(self, self.GetMaxTaskId());
        }

        public static ThemeTaskConfigCategory GetTaskCategory(this Theme self)
        {
            return ThemesConfigCategory.Instance.Get(self.ID).GetTaskCategory();
        }

        public static ThemeTaskConfig GetTaskConfig(this Theme self, int taskId)
        {
            return self.GetTaskCategory()?.Get(taskId);
        }

        public static Dictionary<int, ThemeTaskConfig> GetTasks(this Theme self)
        {
            return self.GetTaskCategory()?.GetTasks();
        }

        public static Dictionary<int, List<ThemeTaskConfig>> GetGroupTasks(this Theme self)
        {
            return self.GetTaskCategory()?.GetGroupTasks();
        }

        public static int GetMaxTaskId(this Theme self)
        {
            // Unlike GetTaskConfig and GetTasks, this dereferences the category directly with no
            // null-conditional.
            return self.GetTaskCategory().MaxId;
        }
        
        /// <summary>
        /// Counts the stage configs whose bonus flag is set; each claimed stage stands for one draw
        /// already made.
        /// </summary>
        public static int GetDrawCount(this ThemePresent self)
        {
            var count = 0;
            var configs = self.GetConfigs();
            foreach (var config in configs.Values)
            {
                count += self.IsBonused(config.No) ? 1 : 0;
            }

            return count;
        }
        
        /// <summary>
        /// Returns null when a draw may proceed, otherwise the first failing message key. The order
        /// of checks is: theme missing or not open, all draws used, a required choice not made,
        /// then cost. Testing self for null works because an extension method can be called on a
        /// null reference.
        /// </summary>
        public static string CheckPresentDraw(this ThemePresent self)
        {
            if (self == null || !self.IsOpening())
            {
                return "Activity_Expired";
            }

            var drawCount = self.GetDrawCount();
            var themeConfigs = self.GetConfig().GetCategory3<ThemeConfigCategory>();
            // The number of draw configs in the third category caps the total draws.
            if (drawCount >= themeConfigs.Count)
            {
                return "Theme_AllBonused";
            }
            
            var configs = self.GetConfigs();
            var groupCategory = self.GetConfig().GetCategory2<ThemePresentGroupConfigCategory>();
            foreach (var config in configs.Values)
            {
                var itemConfigs = groupCategory.GetConfigs(config.Group);
                // Groups that offer more than one item need a selected value stored under the
                // stage's No; a value of 0 or below means nothing was chosen.
                if (itemConfigs.Count > 1 && ThemePresent.BonusItemValue.Get(self, config.No) <= 0)
                {
                    return "Theme_Bonus_NoSelected";
                }
            }

            // Draw configs are numbered from 1, so after 2 draws the cost of config 3 is checked.
            var config1 = themeConfigs.Get(drawCount + 1) as IThemePresentDrawConfig;
            if (!self.Domain.CheckCost(config1.DrawItem, config1.DrawNum))
            {
                return "Theme_TrainPoint_NotEnough";
            }

            return null;
        }
        
        /// <summary>
        /// Returns the item value stored for that index, the same value CheckPresentDraw tests to
        /// see whether a choice was made.
        /// </summary>
        public static int GetDrawBonus(this ThemePresent self, int index)
        {
            return ThemePresent.BonusItemValue.Get(self, index);
        }
    }
}
