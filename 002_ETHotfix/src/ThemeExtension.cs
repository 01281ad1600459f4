/*
 * Runs the lifecycle of a role's activities. OnStart, OnStop and OnStep each switch on the
 * concrete Theme subtype and do the setup, teardown or daily reset that type needs, and
 * RemoveTheme runs OnStop before dropping the theme from the role. The progress helpers send a
 * value either to the main ProgValue, under key 0, or to keyed storage on the theme. Most of the
 * rest serves the CarnivalCard matching game: Generate(level) opens a timed run and deals a board,
 * TryContinue and TryAddTime extend the run, and TryBalance scores or rewards it before Cleanup
 * resets it. Further helpers catch up missed week-card payouts by mail and settle rush coins into
 * a ranked score.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using ETModel;
using MongoDB.Bson;

namespace ETHotfix
{
    public static partial class ThemeExtension
    {
        /// <summary>
        /// 活动开启
        /// </summary>
        /// <param name="self"></param>
        public static void OnStart(this Theme self)
        {
            // The five sign and login themes skip per-type setup and only get ProgValue set to the
            // local day of their start time, in the else branch. Every other type goes into the
            // switch, and a type with no case gets no start work at all.
            if (!(self is ThemeSign || self is ThemeVipLogin2 || self is ThemeVipLogin || self is ThemeStepCharge || self is ThemeFavorLoginPass))
            {
                switch (self)
                {
                    case ThemeHeroGrade heroGrade:
                        // The record key defaults to the config's RefConfig but is replaced by the
                        // first hero of the favor config for this group when one exists. ProgValue
                        // is then seeded from the role's stored top-quality record for that key,
                        // so the player's earlier progress counts from the first moment.
                        var config = self.GetConfig();
                        var refConfig = config.RefConfig;
                        var favorConfig = ThemeHeroFavorConfigCategory.Instance.Get(config.GroupId);
                        if (favorConfig != null)
                            refConfig = favorConfig.HeroList[0];
                        self.ProgValue = self.Domain.GetRecord(RecordKey.UnitTopQuality, refConfig);
                        break;
                    case ThemeHeroPlay themeHeroPlay:
                        // Runs the daily handler first and zeroes ProgValue3. It then clears
                        // leftover theme-hero special units so a restart does not stack them,
                        // grants the units of the first prepare group, and creates the theme team
                        // only if it is missing.
                        OnDaily(themeHeroPlay);
                        themeHeroPlay.ProgValue3 = 0;
                        //第一天尝试加入新英雄
                        var list = self.Domain.SpecialUnit.GetUnitEnsList(UnitEnsType.ThemeHero);
                        if (list != null)
                        {
                            foreach (var unitEns in list)
                            {
                                self.Domain.RemoveSpecialUnit(unitEns.IID, "新英雄活动");
                            }
                        }

                        var slot = 0;
                        UnitEns unit = null;
                        if (ThemeHeroPrepareConfigCategory.Instance.CheckGroups(themeHeroPlay))
                        {
                            var groups = ThemeHeroPrepareConfigCategory.Instance.GetGroups(themeHeroPlay);
                            var heroConfig = groups.First().Value;
                            if (heroConfig != null)
                            {
                                var iid = 0L;
                                foreach (var unitId in heroConfig.Units)
                                {
                                    // iid is reset before each grant and passed by ref. The value
                                    // left in it after AddSpecialUnit is the id that GetUnit looks
                                    // up next.
                                    iid = 0;
                                    self.Domain.AddSpecialUnit(ref iid, unitId, 1, "新英雄活动", 8, 1, heroConfig.Quality);
                                    var temp = self.Domain.GetUnit(iid);
                                    // Only units of Normal type have their level raised to the
                                    // configured level. A null lookup is skipped.
                                    if (temp != null && temp.Type == (int)UnitEnsType.Normal)
                                    {
                                        temp.Level = heroConfig.Level;
                                    }

                                    // The unit whose id equals AutoUnit is kept with its slot for
                                    // auto placement. If Units lists that id twice, the later
                                    // grant wins.
                                    if (heroConfig.AutoUnit == unitId)
                                    {
                                        unit = temp;
                                        slot = heroConfig.AutoUnitSolt;
                                    }
                                }

                            }
                        }

                        TeamEns teamEns = null;
                        // Team creation and auto placement happen only when the team does not
                        // exist yet, so a team that already exists keeps its lineup. A slot of 0,
                        // or no matching unit, leaves the new team empty.
                        if (!self.Domain.ExistTeam(ThemeHeroPlay.THERO_PLAY_TEAM_ID))
                        {
                            teamEns = self.Domain.Teams.Create(ThemeHeroPlay.THERO_PLAY_TEAM_ID);
                            if (unit != null && slot != 0)
                            {
                                teamEns.UnitUp(slot, unit);
                            }
                        }

                        break;
                    case CarnivalDungeon dungeon:
                        // ProgValue is the level that the power config maps from the role's
                        // MaxPower.
                        var temp2 = CarnivalDungeonPowerConfigCategory.Instance.GetPowerToLevel(self.Domain.MaxPower);
                        dungeon.ProgValue = temp2;
                        break;
                    case RallyRush rallyRally:
                        // This start value of BetCoin is what RecycleRushCoin later converts into
                        // ProgValue2.
                        rallyRally.BetCoin = 6;
                        break;
                    case RallyPuzzle rallyPuzzle:
                        // Any of the theme's item still held from before is dropped, so the new
                        // run starts from zero.
                        var itemClassId = self.GetConfig().GetItem();
                        var itemNum = self.Domain.GetItemNum(itemClassId);
                        if (itemNum > 0)
                        {
                            self.Domain.DropItem(itemClassId, "活动过期");
                        }

                        break;
                    //第一阶段
                    case BossRelayBattle bossRelayBattle:
                    {
                        // Creates one team for each config returned with the true flag. OnStop
                        // drops the configs returned for the same theme with the false flag.
                        var teamConfigs = RoleTeamConfigCategory.Instance.GetConfigsByTheme(self.ID, true);
                        if (teamConfigs != null)
                        {
                            foreach (var teamConfig in teamConfigs)
                            {
                                self.Domain.Teams.Create(teamConfig.Id);
                            }
                        }

                        break;
                    }
                    //第二阶段
                    case BossRiseBattle bossRiseBattle:
                    {
                        // The guard keeps an existing rise-battle team and its lineup intact.
                        if (!self.Domain.ExistTeam(RoleTeamConfigCategory.BOSS_RISE_TEAM_ID))
                        {
                            self.Domain.Teams.Create(RoleTeamConfigCategory.BOSS_RISE_TEAM_ID);
                        }

                        break;
                    }
                    case IceSnowHouse iceSnowHouse:
                        // Seeds diamond task flag slots 1, 2 and 3, each with the second element
                        // of a task drawn from pool 0.
                        for (var i = 1; i <= 3; ++i)
                        {
                            IceSnowHouse.DiamondTaskFlag.Set(self, i,
                                iceSnowHouse.GetRandomTask(0).Item2);
                        }

                        break;
                    case IceSnowVip _:
                    case FireworksVip _:
                        // Both VIP themes set ProgValue to the first bonus amount of the (0, 0)
                        // config times Step + 1. For example, an amount of 50 at Step 2 gives 150.
                        // A null anywhere in the chain leaves ProgValue unchanged.
                        var config1 = self.GetConfig()?.GetCategory2<ThemeConfigCategory>()?.GetConfig(0, 0);
                        if (config1 != null) self.ProgValue = (int) (config1.GetFirstBonus().Amount * (self.Step + 1));
                        break;
                    case ThemeGodFall godFallComponent:
                        var godFallConfig = godFallComponent.GetConfig();
                        // Joining happens only when the config is unlocked and the player has not
                        // joined yet. A player who is not logged in is only logged as an error,
                        // and nothing here retries the join.
                        if (!godFallConfig.IsUnlock(self.Domain) || self.Domain.GodFallInfo.IsJoin())
                        {
                            break;
                        }

                        if (self.Domain.Player?.IsLogined == true)
                        {
                            self.Domain.Player.JoinAreaGodFall();
                        }
                        else
                        {
                            Log.Error($"玩家{self.Domain.Guid} 未登录，无法加入神陨");
                        }

                        break;
                    case ThemeCampWar themeCampWar:
                        self.Domain.CampWarInfo.ClearSeasonData();
                        break;
                    case ThemeLuckyCode luckyCode:
                        luckyCode.ProgValue = 100;
                        break;
                    case ThemeWelcomeBackBase back:
                        // Welcome-back themes use the same handler on start as on the daily step.
                        OnDailyUpdateWelcomeBack(back);
                        break;
                    case ThemeNewSpringSign sign:
                        // Retroactive goes back to its base value on every start. The sign itself
                        // is done at once only when the player is connected.
                        sign.Retroactive = ThemeNewSpringSign.BASE_RETROACTIVE;
                        if (sign.Domain?.Player?.IsConnected == true)
                        {
                            OnSign(sign);
                        }

                        break;
                    case SpringAppointment appt:
                        {
                            // diffDay is whole days since the start, by integer division. For
                            // example, 100000 seconds after StartTime gives 1.
                            var diffDay = (DateMgr.Game.Now - appt.StartTime) / 86400;

                            Dictionary<int, ThemeConfig> configs = GetConfigs(appt);
                            foreach (var kv in configs)
                            {
                                // Key 0 is skipped, so only keyed entries feed tasks.
                                if (kv.Key == 0)
                                    continue;
                                var cfg = kv.Value as SpringAppointmentConfig;
                                var taskConfigs = GetTaskCategory(appt).GetTasks(kv.Key);
                                // Today's amount is AddProg[diffDay]. It is 0 when the array is
                                // null or too short, or when diffDay is negative. Each task gets
                                // min(Cond, val): with AddProg {1,3,5}, diffDay 2 and Cond 4, the
                                // task gains 4.
                                var val = cfg.AddProg?.Length > diffDay && diffDay >= 0 ? cfg.AddProg[diffDay] : 0;
                                foreach (var taskCfg in taskConfigs)
                                {
                                    AddTaskProgress(appt, taskCfg.Id, Math.Min(taskCfg.Cond, val), taskCfg.Task);
                                }
                            }

                            break;
                        }
                    case VoidClashBattle voidClash:
                        StartVoidClash(voidClash);
                        break;
                }
            }
            else
            {
                // The sign and login themes track the start day instead of type-specific state.
                self.ProgValue = DateMgr.Game.GetLocalDay(self.StartTime);
            }
        }

        /// <summary>
        /// 活动关闭
        /// </summary>
        /// <param name="self"></param>
        public static void OnStop(this Theme self)
        {
            switch (self)
            {
                // Every configured item still held is dropped and converted. A matching
                // expired-item config gives num × ItemNum of its item, so 3 held with ItemNum 5
                // yields 15. Without one, the player gets one gold per item. All conversions go
                // into a single mail, sent only when the bonus is not empty.
                case ThemeMain _:
                    //活动结束之前没领取的道具
                    var config = self.GetConfig();
                    var items = config.Items;
                    if (items != null)
                    {
                        var bonus = BonusInfos.Create();
                        foreach (var itemClassId in items)
                        {
                            var num = self.Domain.GetItemNum(itemClassId);
                            if (num > 0)
                            {
                                var expiredConfig = ExpiredItemConfigCategory.Instance.Get(itemClassId);
                                //如果有设置道具兑换，则
                                if (expiredConfig != null)
                                {
                                    bonus.AddToClass(expiredConfig.ItemId, num * expiredConfig.ItemNum);
                                }
                                else
                                {
                                    bonus.AddToClass(RoleGold.ClassId_Gold, num);
                                }

                                self.Domain.DropItem(itemClassId, "活动过期");
                            }
                        }

                        if (!bonus.IsEmpty)
                        {
                            MailComponentSystem.Post(Mail.Personal
                                    .Create(ActivitiesConfig.GetMailExpiredTitle(config.Name), ActivitiesConfig.GetMailExpiredContent(config.Name))
                                    .SetAttach(bonus.ToArray(), "活动过期"),
                                self.Domain.Guid
                            );
                        }
                    }

                    break;
                case ThemeHeroPlay _:
                    // Drops the team that OnStart created for the hero play theme.
                    self.Domain.Teams.Drop(ThemeHeroPlay.THERO_PLAY_TEAM_ID);
                    break;
                case ThemeRedPacket _:
                    // Drops every class id that is a key of the theme's category, whatever count
                    // is held.
                    var cfg = self.GetCategory();
                    foreach (var classId in cfg.Keys)
                    {
                        //删除剩余道具
                        self.Domain.DropItem(classId, "活动过期");
                    }

                    break;
                case BossRelayBattle _:
                    // Uses the false flag, against the true flag OnStart used to create the teams.
                    var teamConfigs = RoleTeamConfigCategory.Instance.GetConfigsByTheme(self.ID, false);
                    if (teamConfigs != null)
                    {
                        foreach (var teamConfig in teamConfigs)
                        {
                            self.Domain.Teams.Drop(teamConfig.Id);
                        }
                    }

                    break;
                case ThemeGodFall godFallComponent:
                    // The expiry bonus is paid only when CanExpireBonus allows it.
                    if (godFallComponent.Domain.GodFallInfo.CanExpireBonus())
                    {
                        godFallComponent.Domain.GodFallInfo.TryDoExpireBonus();
                    }

                    break;
                case ThemeCampWar themeCampWar:
                    themeCampWar.Domain.CampWarInfo.RevokeFactionOnActivityEnd();
                    break;
                case VoidClashBattle voidClash:
                    // Leftover theme items are dropped only when some are held.
                    var voidItemClassId = self.GetConfig().GetItem();
                    if (self.Domain.GetItemNum(voidItemClassId) > 0)
                    {
                        self.Domain.DropItem(voidItemClassId, "魔渊鏖战");
                    }
                    break;
                case ThemeRegionSurvey survey:
                    // Tasks still out or finished unclaimed at the close are mailed (running ones as
                    // finished), then the survey is closed.
                    var closing = survey.GetRegionSurveyClosingTasks(DateMgr.Game.Now);
                    // A payout is built only when closing tasks exist. The cut-off is the earlier
                    // of now and EndTime when EndTime is positive, otherwise now. The result is a
                    // flat array of class id and amount pairs.
                    var payout = closing == null ? null : BuildRegionSurveyPayout(closing, survey.EndTime > 0 ? Math.Min(DateMgr.Game.Now, survey.EndTime) : DateMgr.Game.Now, true);
                    if (payout != null && payout.Length > 0)
                    {
                        var surveyBonus = BonusInfos.Create();
                        // Reads the array two entries at a time: {1001, 5, 1002, 2} adds 5 of
                        // class 1001 and 2 of class 1002.
                        for (int i = 0; i < payout.Length; i += 2)
                        {
                            surveyBonus.AddToClass(payout[i], payout[i + 1]);
                        }
                        var surveyConfig = self.GetConfig();
                        MailComponentSystem.Post(Mail.Personal
                                .Create(ActivitiesConfig.GetMailExpiredTitle(surveyConfig.Name), ActivitiesConfig.GetMailExpiredContent(surveyConfig.Name))
                                .SetAttach(surveyBonus.ToArray(), "活动过期"),
                            self.Domain.Guid
                        );
                    }
                    // The survey is marked closed whether or not anything was mailed.
                    survey.MarkSurveyClosed();
                    break;
            }
        }

        /// <summary>
        /// 活动刷新
        /// </summary>
        /// <param name="self"></param>
        public static void OnStep(this Theme self)
        {
            // Runs on each step. Each case resets only its own daily state, and theme types not
            // listed keep their state across steps.
            switch (self)
            {
                //跨天任务
                case ThemeDailyCharged _:
                    // Zeroing ProgValue and clearing claimed bonuses lets the next day's goals be
                    // claimed again.
                    self.ProgValue = 0;
                    self.ClearBonused();
                    break;
                //跨天任务礼包
                case ThemeGiftDailyTask _:
                    // The same reset as daily charged, except that task bonus claims are cleared
                    // instead.
                    self.ProgValue = 0;
                    self.ClearTaskBonused();
                    break;
                //每日任务
                case ThemeTask _:
                    self.ResetDailyTask();
                    break;
                //神秘游商
                case ThemeKuroshioJoy _:
                // Both Kuroshio types share the daily task reset with ThemeTask.
                case ThemeKuroshio _:
                    self.ResetDailyTask();
                    break;
                //每日卡片
                case CarnivalCard dungeon:
                    dungeon.ResetDaily();
                    break;
                case YummyFlappy flappy:
                    flappy.ResetDaily();
                    break;
                case RallyRush rallyRally:
                    // The day's bet is settled into the score before the daily reset runs.
                    rallyRally.RecycleRushCoin();
                    rallyRally.ResetDaily();
                    break;
                //每日
                case RallyMatch rallyMatch:
                    rallyMatch.ResetDaily();
                    break;
                //每日抽奖
                case IceSnowDraw iceSnow:
                    iceSnow.ResetDaily();
                    break;
                case HalloweenDraw halloween:
                    halloween.ResetDaily();
                    break;
                case SpringOutingDraw springOuting:
                    springOuting.ResetDaily();
                    break;
                case ValentineQuestion question:
                    question.ResetDaily();
                    break;
                case MidAutumnStack stack:
                    stack.ResetDaily();
                    break;
                case ThemeGroupTask task:
                    task.ResetDaily();
                    break;
                //跨天
                case CarnivalDungeon eliza:
                    // The dungeon resets per step rather than per day.
                    eliza.ResetStep();
                    break;
                //夏日闪耀，跨天重置
                case YummySynthesis synthesis:
                    synthesis.ResetDaily();
                    break;
                case DodgeBall dodgeBall:
                    dodgeBall.ResetDaily();
                    break;
                case BubbleDragon bubbleDragon:
                    bubbleDragon.ResetDaily();
                    break;
                case ThemeWelcomeBackBase welcomeBackBase:
                    OnDailyUpdateWelcomeBack(welcomeBackBase);
                    break;
                case ThemeJumpMapGame jumpMap:
                    jumpMap.ResetDaily();
                    break;
                case ThemeMergeBigWatermelon mergeBigWatermelon:
                    mergeBigWatermelon.ResetDaily();
                    break;
                case Goldfish goldfish:
                    goldfish.ResetGoldfishDaily();
                    break;
                case PaperKite paperKite:
                    paperKite.ResetDaily();
                    break;
            }
        }

        /// <summary>
        /// 设置天数
        /// </summary>
        /// <param name="self"></param>
        /// <param name="step"></param>
        public static void SetStep(this Theme self, int step)
        {
            // Only assigns Step. It does not trigger OnStep or any other handler.
            self.Step = step;
        }

        /// <summary>
        /// 删除活动
        /// </summary>
        /// <param name="self"></param>
        /// <param name="theme"></param>
        public static void RemoveTheme(this Role self, Theme theme)
        {
            // OnStop runs first, so the teardown (mails, item drops, team drops) happens while the
            // theme is still in the role's collection.
            theme.OnStop();
            self.Themes.Remove(theme.Index);
        }

        /// <summary>
        /// 增加进度
        /// </summary>
        /// <param name="self"></param>
        /// <param name="no">任务类型</param>
        /// <param name="num"></param>
        public static void AddProgress(this Theme self, int no, int num = 1)
        {
            // Key 0 targets ProgValue, and any other key goes to ProgFragValue under that key.
            if (no == 0)
            {
                self.ProgValue += num;
            }
            else
            {
                self.ProgFragValue.Add(self, no, num);
            }
        }

        /// <summary>
        /// 减少进度
        /// </summary>
        /// <param name="self"></param>
        /// <param name="no">任务类型</param>
        /// <param name="num"></param>
        public static void SubProgress(this Theme self, int no, int num = 1)
        {
            if (no == 0)
            {
                // Clamped at zero, so ProgValue 3 minus 5 gives 0. The keyed path leaves the
                // subtraction to ProgFragValue.Sub.
                self.ProgValue = Math.Max(0, self.ProgValue - num);
            }
            else
            {
                self.ProgFragValue.Sub(self, no, num);
            }
        }

        /// <summary>
        /// 增加进度
        /// </summary>
        /// <param name="self"></param>
        /// <param name="value"></param>
        public static void AddProgressValue(this Theme self, int value)
        {
            self.ProgValue += value;
        }

        public static void AddTaskProgress(this Theme self, int key, int value, ThemeTaskPoolConfig config)
        {
            // When the task config names a DataKey, progress builds up in the theme's int store
            // under that key; stored 2 plus value 3 becomes 5. Otherwise it is added to
            // TaskProgValue under key.
            if (!string.IsNullOrEmpty(config.DataKey))
            {
                value += self.GetInt(config.DataKey, 0);
                self.SetInt(config.DataKey, value);
            }
            else
            {
                Theme.TaskProgValue.Add(self, key, value);
            }
        }

        /// <summary>
        /// 添加活动进度
        /// </summary>
        public static void AddThemeProg(this Role self, int id, int value = 1, int arg = 0)
        {
            // Hands the role's progress event to the shared ThemeComponent.
            SingleComponent<ThemeComponent>.Instance.AddTaskProg(self, id, value, arg);
        }

        /// <summary>
        /// 设置活动组Vip标识
        /// </summary>
        /// <param name="self"></param>
        /// <param name="no"></param>
        public static void SetBuyGroupVip(this Theme self, int no)
        {
            // Number 0 is ignored. Any other number sets that bit in BuyGroupVip, through a local
            // because the property cannot be passed by ref.
            if (no == 0)
            {
                return;
            }

            var value = self.BuyGroupVip;
            BitsHelper.SetBit(ref value, no, true);
            self.BuyGroupVip = value;
        }

        /// <summary>
        /// 设置活动组Vip标识
        /// </summary>
        /// <param name="self"></param>
        /// <param name="no"></param>
        public static void SetGroupVip(this Theme self, int no)
        {
            if (no == 0)
            {
                return;
            }

            // Works the same way as SetBuyGroupVip, on GroupVip.
            var value = self.GroupVip;
            BitsHelper.SetBit(ref value, no, true);
            self.GroupVip = value;
        }
        
        public static void AddThemeItem(this Role self, int classId, int amount, string logFrom, int magicType = 0)
        {
            // Checks each theme linked to this item class. The first active one gets amount added
            // to ProgValue, plus the reward and the log line, and then the method returns, so at
            // most one theme counts it. If none is active, nothing is granted or logged.
            var ids = ThemesConfigCategory.Instance.GetIDByItem(classId);
            if (ids != null)
            {
                foreach (var id in ids)
                {
                    var theme = self.GetTheme(id);
                    if(theme != null)
                    {
                        theme.ProgValue += amount;
                        var num = theme.ProgValue;
                        self.AddReward(classId, amount, magicType);
                        self.LogItem(classId, num, amount, logFrom);
                        return;
                    }
                }
            }
        }

        public static void AddWeekCard(this Role self, int classId, int amount, string logFrom, int magicType = 0)
        {
            if (amount > 0)
            {
                // Each card becomes its own item with num 1, stamped with the current daily day as
                // its start, so amount 3 creates three items. An amount of zero or less does
                // nothing.
                var day = self.Daily.Day;
                for (var i = 0; i < amount; ++i)
                {
                    //添加
                    var itemEns = self.Items.Add(self.BuildGUID(), new DData("ClassId", classId, "num", 1));
                    itemEns.SetWeekCardStartTime(day);
                }

                self.AddReward(classId, amount, magicType);
                var num = self.GetItemNum(classId);
                self.LogItem(classId, num, amount, logFrom);
            }
        }

        public static void SetDrawTimes(this ThemeWishDraw self, int index, int times)
        {
            // Thin wrapper over the keyed draw-count store.
            ThemeWishDraw.DrawTimesValue.Set(self, index, times);
        }

        public static int GetDrawTimes(this ThemeWishDraw self, int index)
        {
            return ThemeWishDraw.DrawTimesValue.Get(self, index);
        }
        
        public static void SetFirstItemGuard(this ThemeWishDraw self, int index)
        {
            // Marks the first-item guard for this index. CheckFirstItemGuard reads it back.
            ThemeWishDraw.FirstItemGuardValue.Set(self, index, true);
        }
        
        public static bool CheckFirstItemGuard(this ThemeWishDraw self, int index)
        {
            return ThemeWishDraw.FirstItemGuardValue.Check(self, index);
        }
        
        /// <summary>
        /// 尝试增加卡牌时间
        /// </summary>
        /// <param name="self"></param>
        /// <param name="time"></param>
        public static void TryAddTime(this CarnivalCard self, int time)
        {
            //总共持续时间=开始游戏时间+30分钟+奖励增加的时间
            var totalTime = self.PlayTime + 30 * 60;
            // The cap is PlayTime plus 1800 seconds. With PlayTime 1000 and OverTime 2700, adding
            // 200 gives 2900, which is capped to 2800. An OverTime already at or past the cap is
            // left as it is.
            var overTime = self.OverTime;
            //不能再增加了
            if (overTime >= totalTime)
            {
                return;
            }

            overTime += time;
            if (overTime > totalTime)
            {
                overTime = totalTime;
            }

            self.OverTime = overTime;
        }

        /// <summary>
        /// 尝试平账
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static bool TryBalance(this CarnivalCard self, bool force = false)
        {
            var level = self.Level;
            if (level <= 0)
            {
                // Level 0 means no run is open, so there is nothing to balance.
                return false;
            }

            var num = CommonConfig.CarnivalCardLevelNum[level];
            var now = DateMgr.Game.Now;
            var overTime = self.OverTime;
            // Before OverTime, a run balances only when forced or when all num cards are found.
            // Otherwise it returns false and play goes on.
            if (now < overTime && !force && self.GetCardTotalFinish(num) < num)
            {
                return false;
            }

            //判断是不是最终难度，如果是计算最大分数
            if (level == 3)
            {
                // At level 3, a positive score updates MaxScore. A score of 0 skips ranking but is
                // still cleaned up.
                var score = self.Score;
                if (score > 0)
                {
                    if (score > self.MaxScore)
                    {
                        self.MaxScore = score;
                    }

                    //计算排行榜
                    var startTime = self.PlayTime;
                    int elapsed;
                    // Elapsed is now minus start while inside the window. Otherwise it is the full
                    // window, overTime minus start, so a late balance cannot claim a shorter time.
                    if (now > startTime && now < overTime)
                    {
                        elapsed = (int) (now - startTime);
                    }
                    else
                    {
                        elapsed = (int) (overTime - startTime);
                    }

                    score = CarnivalCard.BuildScore(score, elapsed);
                    self.ProgValue = score;
                    // BuildScore combines score and elapsed time into ProgValue. The rank insert
                    // happens only when the result beats the best so far in ProgValue2.
                    if (score > self.ProgValue2)
                    {
                        self.ProgValue2 = score;
                        SingleComponent<ThemeComponent>.Instance.TryInsertRank(self.Domain, self, score);
                    }
                }
            }
            else
            {
                //如果非高级场或者高级低分直接发奖励
                if (!self.IsBonused(level) && now <= overTime && self.GetCardTotalFinish(num) >= num)
                {
                    SingleComponent<ThemeComponent>.Instance.DoBonus(self.Domain, self.ID, level);
                }
            }

            // Every path that gets past the early checks clears the run and reports success.
            self.Cleanup(num);
            return true;
        }

        /// <summary>
        /// 清理游戏
        /// </summary>
        /// <param name="self"></param>
        public static void Cleanup(this CarnivalCard self, int num)
        {
            // Zeroing Level is what marks the game as not running for TryBalance.
            self.Level = 0;
            self.Score = 0;
            self.PlayTime = 0;
            self.OverTime = 0;
            self.SerialTimes = 0;
            //清除翻牌记录
            CarnivalCard.CardFlag.Clear(self, num);
            //清除卡牌配置
            CarnivalCard.CardValue.Clear(self, num);
        }

        /// <summary>
        /// 尝试继续
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static bool TryContinue(this CarnivalCard self)
        {
            var level = self.Level;
            var num = CommonConfig.CarnivalCardLevelNum[level];
            //如果没有找完则不可用继续
            if (self.GetCardTotalFinish(num) < num)
            {
                return false;
            }

            // Adds 10 seconds, within the TryAddTime cap, before checking whether time has run
            // out. So the bonus is applied even when continuing is then refused.
            self.TryAddTime(10);
            var now = DateMgr.Game.Now;
            //如果已经超时则不可以继续
            if (now >= self.OverTime)
            {
                return false;
            }

            // Deals a fresh board at the same level and keeps the run's score and timer.
            self.Generate();
            return true;
        }

        /// <summary>
        /// 生成卡牌
        /// </summary>
        /// <param name="self"></param>
        public static void Generate(this CarnivalCard self, int level)
        {
            // Opens a run: it records the level, clears ProgValue, sets the window from now using
            // the level's configured play time, and then deals the board.
            var now = DateMgr.Game.Now;
            self.Level = level;
            self.ProgValue = 0;
            self.PlayTime = now;
            self.OverTime = now + CommonConfig.CarnivalCardPlayTime[level];
            self.Generate();
        }

        /// <summary>
        /// 生成卡牌
        /// </summary>
        /// <param name="self"></param>
        public static void Generate(this CarnivalCard self)
        {
            var level = self.Level;
            var num = CommonConfig.CarnivalCardLevelNum[level];
            // Level 3 draws with the final weights and other levels with the normal ones. The
            // dealt ids fill card slots 1 to num.
            var weights = level == 3 ? CommonConfig.CarnivalCardFinalProp : CommonConfig.CarnivalCardNormalProp;
            var ids = GenerateCards(num, weights);

            //清除翻牌记录
            CarnivalCard.CardFlag.Clear(self, 1);
            for (var j = 0; j < num; j++)
            {
                self.SetCardValue(j + 1, ids[j]);
            }
        }

        /// <summary>
        /// 添加自动消除卡牌数量
        /// </summary>
        /// <param name="self"></param>
        /// <param name="level"></param>
        public static void AddAutoCardNum(this CarnivalCard self, int level)
        {
            // Draws pairs the same way as a board but places nothing. Each non-timing card adds 1
            // to both the daily and the total count of its type. MaxSerialTimes rises to at least
            // num/2, so 16 cards give 8.
            var num = CommonConfig.CarnivalCardLevelNum[level];
            var weights = level == 3 ? CommonConfig.CarnivalCardFinalProp : CommonConfig.CarnivalCardNormalProp;
            //生成成对数据
            var ids = GenerateCardPairs(num, weights);
            foreach (var id in ids)
            {
                var cfg = CarnivalCardPoolConfigCategory.Instance.Get(id);
                if (cfg != null && !cfg.IsTiming)
                {
                    self.AddDailyCardNum(cfg.Type, 1);
                    self.AddTotalCardNum(cfg.Type, 1);
                }
            }

            //更新服务器连击次数记录
            self.MaxSerialTimes = Math.Max(self.MaxSerialTimes, num / 2);
        }

        /// <summary>
        /// 生成卡牌
        /// </summary>
        /// <param name="num"></param>
        /// <param name="weights"></param>
        /// <returns></returns>
        static List<int> GenerateCards(int num, int[] weights)
        {
            // The first num/2 ids are appended again, so each id appears twice. For num 6, [a,b,c]
            // becomes [a,b,c,a,b,c] before the shuffle.
            var ids = GenerateCardPairs(num, weights);
            for (int j = 0, jc = num / 2; j < jc; j++)
            {
                //复制一份成对
                ids.Add(ids[j]);
            }

            //打乱顺序
            RandomX.I.Disorder(ids);
            return ids;
        }

        /// <summary>
        /// 生成成对的卡牌
        /// </summary>
        private static List<int> GenerateCardPairs(int num, int[] weights)
        {
            //偶数，成对的数量
            var dic = RandomX.I.SelectMulti(weights, num / 2);
            //元素数量不够换成common
            int cnt = 0;
            // dic maps a pool key to how many pairs to take from it.
            foreach (var kv in dic)
            {
                var lst = CarnivalCardPoolConfigCategory.Instance.GetConfigs(kv.Key);
                var size = lst.Count;
                // A request larger than its pool is cut to the pool size, and the shortfall is
                // counted. Asking 5 from a pool of 3 keeps 3 and carries 2.
                if (kv.Value > size)
                {
                    cnt += kv.Value - size;
                    dic[kv.Key] = size;
                }
            }

            if (cnt > 0)
            {
                // The carried shortfall is added to pool key 0.
                dic.AddValue(0, cnt);
            }

            var ids = new List<int>(num);
            foreach (var kv in dic)
            {
                var lst = CarnivalCardPoolConfigCategory.Instance.GetConfigs(kv.Key);
                //每个权重selected个
                RandomX.I.SelectItems(lst, kv.Value, ids);
            }

            return ids;
        }

        /// <summary>
        /// 平账全周卡
        /// </summary>
        /// <param name="role"></param>
        private static void BalanceWeekCard(this Role role)
        {
            var today = DateMgr.Game.GetDayStartTime();
            //遍历每个存着的周卡，做每日领取结转
            foreach (var weekCardCfg in ThemeWeekCardConfigCategory.Instance.Values)
            {
                //到期时间
                var deadTime = role.Charge.GetWeekCardDeadLine(weekCardCfg.DeadLine);
                // Only cards with a stored deadline are settled. The payout runs up to the earlier
                // of today's start and the deadline.
                if (deadTime > 0)
                {
                    var dead = deadTime;
                    if (today < dead)
                    {
                        dead = today;
                    }

                    //领取时间
                    var balanceTime = role.Charge.GetWeekCardBalance(weekCardCfg.Balance);
                    // Nothing is mailed unless the last balance is older than that payout limit.
                    if (balanceTime < dead)
                    {
                        //几天过去了
                        var days = 7 - (int) (deadTime - balanceTime) / DateMgr.DAY_SECOND;
                        // The balance moves forward before the mails go out, so the same days are
                        // not paid twice.
                        role.Charge.SetWeekCardBalance(weekCardCfg.Balance, dead);
                        //检查每次可能可以领取的
                        var ct = (dead - balanceTime) / DateMgr.DAY_SECOND;
                        for (var i = 1; i <= ct; ++i)
                        {
                            MailComponentSystem.Post(Mail.Personal.Create(
                                        ActivitiesConfig.GetMailDailyTitle(weekCardCfg.Name), ThemesConfig.GetMailWeekCard(weekCardCfg.Name, days + i))
                                    .SetAttach(BonusInfo.Build(weekCardCfg.Item, weekCardCfg.Daily), weekCardCfg.Name).SetSendTime(balanceTime + i * DateMgr.DAY_SECOND),
                                role.Guid);
                        }
                    }
                }
            }
        }

        public static void SetKuroshioJoyDailyValue(this ThemeKuroshioJoy self, int index)
        {
            // Marks this index as done today in the keyed daily store.
            ThemeKuroshioJoy.DailyValue.Set(self, index, true);
        }

        public static void SetKuroshioDailyValue(this ThemeKuroshio self, int index)
        {
            ThemeKuroshio.DailyValue.Set(self, index, true);
        }

        public static void SetDrawBonus(this ThemePresent self, int index, int item)
        {
            // Stores the item drawn for this index.
            ThemePresent.BonusItemValue.Set(self, index, item);
        }

        /// <summary>
        /// 投币结算
        /// </summary>
        /// <param name="self"></param>
        public static void RecycleRushCoin(this RallyRush self)
        {
            // A non-negative bet adds BetCoin × _BONUS to ProgValue2 and then tries a rank insert
            // with the new total. BetCoin itself is not changed here.
            if (self.BetCoin >= 0)
            {
                self.ProgValue2 += self.BetCoin * RallyRush._BONUS;
                SingleComponent<ThemeComponent>.Instance.TryInsertRank(self.Domain, self, self.ProgValue2);
            }
        }
    }
}
