/*
 * Base of the per-theme handlers. Initialize builds a TimeScheduler from the config. Its start,
 * step and end callbacks refresh ThemeComponent, call the subclass hook, and then act on every
 * online role. Sync creates, steps or removes a role's Theme record, which is keyed by Index and
 * tied to the current period by StartTime. The Do* operations read that record and the theme's
 * config rows, give bonuses through the role, and report failures as string keys. Subclasses plug
 * in through the protected virtual hooks and SyncModule, and may override Sync, Stop and the Do*
 * methods; Dispose tears down the scheduler.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 活动调度器基类：一个 ThemesConfig 行一个（ThemeComponentSystem.LoadHandlers 按类名创建）。
    /// 按配置的开始时间和时长在框架的计时器上开启、步进（活动池的步长，默认一天）和关闭活动：
    /// 开启和步进时同步在线玩家的活动数据，关闭时停止在线玩家的活动。玩家进入世界时也会同步。
    /// Do* 是命令调用的通用操作（先经过 ThemeComponentSystem 的 Check*），返回 null 表示成功。
    /// </summary>
    public abstract class AThemeHandler : IThemeHandler
    {
        /// <summary>
        /// Null before Initialize and after Dispose; while it is null, StartTime and EndTime read 0
        /// and IsOpening is false.
        /// </summary>
        protected TimeScheduler m_Scheduler;

        public ThemesConfig Config { get; private set; }

        public int ID { get; private set; }

        /// <summary>
        /// 玩家活动数据的索引（活动编号的字符串）。
        /// </summary>
        public string Index { get; private set; }

        public string Name => Config.Name;

        public long StartTime => m_Scheduler?.StartTime ?? 0;

        public long EndTime => m_Scheduler?.EndTime ?? 0;

        public TimeScheduler Scheduler => m_Scheduler;

        /// <summary>
        /// 当前阶段（从 0 起，按步长计）。
        /// </summary>
        public int Step
        {
            get
            {
                long seconds = Config.StepSeconds;
                long passed = DateMgr.Game.Now - StartTime;
                // Integer steps since the scheduler's start. Example: StepSeconds 86400 and 200000
                // seconds passed gives step 2. Before the start, or with a step length of 0 or
                // less, it stays 0.
                return passed > 0 && seconds > 0 ? (int)(passed / seconds) : 0;
            }
        }

        public void Initialize(ThemesConfig config, bool reload)
        {
            Config = config;
            ID = config.Id;
            Index = config.Id.ToString();
            // OnInitialized runs after Config, ID and Index are set but before the scheduler
            // exists, so a hook reading StartTime there sees 0.
            OnInitialized();

            // The scheduler is named after the config name, or the id string when the name is
            // null; StepSeconds is narrowed to int seconds.
            m_Scheduler = TimeScheduler.Create(config.Name ?? Index)
                .AddStartEvent(Started)
                .AddStepEvent(Stepped)
                .AddEndEvent(Stopped)
                .SetTime(config.StartTime, config.EndTime)
                .SetStep((int)config.StepSeconds, TimeUnitType.Second);
            if (config.IsWorking)
            {
                // The scheduler is started only for a config marked as working.
                m_Scheduler.Start(true);
            }
        }

        public virtual bool IsOpening()
        {
            return m_Scheduler != null && m_Scheduler.IsRunning;
        }

        private void Started(TimeScheduler scheduler)
        {
            // Order is ThemeComponent refresh, then the subclass hook, then every online role's
            // Sync.
            SingleComponent<ThemeComponent>.Instance.RefreshState(this);
            OnStart(scheduler);
            SingleComponent<PlayerComponent>.Instance?.BroadcastAction(Sync, Name);
        }

        private void Stepped(TimeScheduler scheduler)
        {
            OnStep(scheduler);
            // This calls the scheduler-level OnStep; the per-role OnStep(role, theme) runs inside
            // Sync when a role's stored Step differs.
            SingleComponent<PlayerComponent>.Instance?.BroadcastAction(Sync, Name);
        }

        private void Stopped(TimeScheduler scheduler)
        {
            SingleComponent<ThemeComponent>.Instance.RefreshState(this);
            OnStop(scheduler);
            // Unlike start and step, the stop broadcast does not call Sync. After OnStop it
            // removes the record of each online role that has one.
            SingleComponent<PlayerComponent>.Instance?.BroadcastAction(role =>
            {
                Theme theme = role.GetTheme(Index);
                if (theme != null)
                {
                    Stop(role, theme);
                }
            }, Name);
        }

        /// <summary>
        /// 同步玩家的活动数据：活动开启时没有（或是上一期的）就新建这一期的，阶段变化时步进；
        /// 活动未开启时停止玩家的活动。
        /// </summary>
        public virtual void Sync(Role role)
        {
            Theme theme = role.GetTheme(Index);
            if (!IsOpening())
            {
                if (theme != null)
                {
                    Stop(role, theme);
                }
                return;
            }

            // A record from an earlier period (a different StartTime) is closed and removed, then
            // recreated below as a fresh record for this period.
            if (theme != null && theme.StartTime != StartTime)
            {
                Stop(role, theme);
                theme = null;
            }

            int step = Step;
            if (theme == null)
            {
                theme = role.Themes.New(Index, new DData());
                // New may return null; then the role gets no record and SyncModule is skipped.
                if (theme == null)
                {
                    return;
                }
                // The times and step are filled in before theme.OnStart and OnOpen, so both see
                // this period's values.
                theme.StartTime = StartTime;
                theme.EndTime = EndTime;
                theme.Step = step;
                theme.OnStart();
                OnOpen(role, theme);
            }
            else if (theme.Step != step)
            {
                // The handler's OnStep still sees the old theme.Step, which is updated only
                // afterwards. A jump of several steps gives one call, not one per step.
                OnStep(role, theme);
                theme.Step = step;
                theme.OnStep();
            }

            // Runs for a record that was just created or already current, but not when the theme
            // is closed or New returned null.
            SyncModule(role);
        }

        /// <summary>
        /// 停止玩家的活动：关闭处理后删除活动数据。
        /// </summary>
        public virtual void Stop(Role role, Theme theme)
        {
            // OnClose runs while the record still exists, so a subclass can read it before
            // RemoveTheme deletes it.
            OnClose(role, theme);
            role.RemoveTheme(theme);
        }

        protected virtual void OnInitialized()
        {
        }

        protected virtual void OnDispose()
        {
        }

        protected virtual void OnStart(TimeScheduler scheduler)
        {
        }

        protected virtual void OnStep(TimeScheduler scheduler)
        {
        }

        protected virtual void OnStop(TimeScheduler scheduler)
        {
        }

        protected virtual void OnOpen(Role role, Theme theme)
        {
        }

        protected virtual void OnStep(Role role, Theme theme)
        {
        }

        protected virtual void OnClose(Role role, Theme theme)
        {
        }

        protected virtual void SyncModule(Role role)
        {
        }

        #region 通用操作

        /// <summary>
        /// 领取第 no 档奖励（与 ThemeComponentSystem.CheckBonus 对应：VIP 活动分基础和 VIP 两部分）。
        /// </summary>
        public virtual string DoBonus(Role role, int no)
        {
            Theme theme = role.GetTheme(Index);
            if (theme == null)
            {
                return "Activity_Expired";
            }

            // For ThemeVip, a non-VIP role gets only the basic part of the row. A VIP role gets
            // the row's bonus list and both flags are set.
            if (theme is ThemeVip vip)
            {
                ThemeConfig vipConfig = theme.GetConfig(no);
                if (!vip.IsVip)
                {
                    theme.SetBonused(no);
                    role.GiveBonus(vipConfig.GetBasicBonusInfo(), Name);
                    LogToDB(role, no, false, false);
                }
                else
                {
                    // Example: a role that claimed row 3 before becoming VIP has it flagged as
                    // bonused, so it now gets only GetVipBonusInfos. One that never claimed it
                    // gets GetBonusInfos in one go.
                    List<BonusInfo> bonus = theme.IsBonused(no) ? vipConfig.GetVipBonusInfos() : vipConfig.GetBonusInfos();
                    theme.SetBonused(no);
                    theme.SetVipBonused(no);
                    role.GiveBonus(bonus, Name);
                    LogToDB(role, no, false, true);
                }
                return null;
            }

            if (theme is ThemeLevelVip levelVip)
            {
                return DoLevelVipBonus(role, levelVip, no);
            }

            // Plain themes: a missing row is Data_Error; otherwise the row is flagged and then
            // GetFinalBonusInfos is given.
            ThemeConfig config = theme.GetConfig(no);
            if (config == null)
            {
                return "Data_Error";
            }
            theme.SetBonused(no);
            role.GiveBonus(config.GetFinalBonusInfos(), Name);
            LogToDB(role, no, false, false);
            return null;
        }

        private string DoLevelVipBonus(Role role, ThemeLevelVip levelVip, int no)
        {
            var category = levelVip.GetConfig().GetCategory2<ThemeConfigCategory>();
            // Each call gives at most one part of row no, in GetConfigs order. A group-0 entry
            // gives the basic part while row no is unclaimed. A VIP group the role holds gives its
            // part when its combined number from GetLevelVipNo(group, no) is not yet VIP-flagged.
            foreach (var config in levelVip.GetConfigs())
            {
                if (config.Value.No == 0 && !levelVip.IsBonused(no))
                {
                    levelVip.SetBonused(no);
                    role.GiveBonus(category.GetConfig(no, 0).GetBonusInfos(), Name);
                    LogToDB(role, no, false, false);
                    return null;
                }

                if (!levelVip.IsGroupVip(config.Value.No))
                {
                    continue;
                }

                int tmpNo = levelVip.GetLevelVipNo(config.Value.No, no);
                if (!levelVip.IsVipBonused(tmpNo))
                {
                    levelVip.SetVipBonused(tmpNo);
                    role.GiveBonus(category.GetConfig(no, config.Value.No).GetBonusInfos(), Name);
                    LogToDB(role, tmpNo, false, true);
                    return null;
                }
            }
            // Reached when no entry in the loop offered an unclaimed part open to the role,
            // including when there are no configs.
            return "Activity_Bonused";
        }

        public virtual string DoBonusTask(Role role, int task)
        {
            Theme theme = role.GetTheme(Index);
            if (theme == null)
            {
                return "Activity_Expired";
            }
            ThemeTaskConfig config = theme.GetTaskConfig(task);
            if (config == null)
            {
                return "Data_Error";
            }
            // The task is flagged, then rewarded and logged, as with the row claims.
            theme.SetTaskBonused(task);
            role.GiveBonus(config.GetBonusInfos(), Name);
            LogTask(role, task, false, false);
            return null;
        }

        /// <summary>
        /// 一键领取全部已完成的任务（免费任务除外）。
        /// </summary>
        public virtual string DoBonusTasks(Role role)
        {
            Theme theme = role.GetTheme(Index);
            if (theme == null)
            {
                return "Activity_Expired";
            }
            var tasks = theme.GetTasks();
            return tasks == null ? "Activity_NotFinish" : BonusTasks(role, theme, tasks.Values);
        }

        public virtual string DoBonusGroupTasks(Role role, int group)
        {
            Theme theme = role.GetTheme(Index);
            if (theme == null)
            {
                return "Activity_Expired";
            }
            // A theme without a task category reports Activity_NotFinish, the same as a group with
            // no tasks.
            var tasks = theme.GetTaskCategory()?.GetTasks(group);
            return tasks == null ? "Activity_NotFinish" : BonusTasks(role, theme, tasks);
        }

        private string BonusTasks(Role role, Theme theme, IEnumerable<ThemeTaskConfig> tasks)
        {
            // Every finished, unclaimed, non-free task is flagged and logged while its bonus is
            // merged into one BonusInfos. All of it is then given in a single GiveBonus call; with
            // nothing collected, nothing is given.
            var bonusIf = BonusInfos.Create();
            foreach (ThemeTaskConfig config in tasks)
            {
                if (config.IsFree || theme.IsTaskBonused(config.Id) || !theme.IsTaskFinish(config.Id))
                {
                    continue;
                }
                theme.SetTaskBonused(config.Id);
                LogTask(role, config.Id, false, false);
                bonusIf.Add(config.GetBonusInfos());
            }
            if (bonusIf.IsEmpty)
            {
                return "Activity_NotFinish";
            }
            role.GiveBonus(bonusIf.Export(), Name);
            return null;
        }

        /// <summary>
        /// 商店兑换：扣除 CostItems×num，发放 num 份奖励，记兑换次数。
        /// </summary>
        public virtual string DoShop(Role role, int no, int num = 1)
        {
            string error = GetRow(role, no, out Theme theme, out ThemeConfig config);
            if (error != null)
            {
                return error;
            }
            int[] costItems = config.CostItems;
            int[] costNums = config.CostNums;
            if (costItems != null && costNums != null)
            {
                // Costs run pairwise up to the shorter of the two arrays. Example: two CostItems
                // with CostNums [5] and num 3 charge 15 of the first item only.
                for (int i = 0; i < costItems.Length && i < costNums.Length; i++)
                {
                    role.Cost(costItems[i], costNums[i] * num, Name);
                }
            }
            // Progress counts exchanges, num at a time.
            theme.AddProgress(no, num);
            GiveTimes(role, config.GetFinalBonusInfos(), num);
            LogToDB(role, no, false, false);
            return null;
        }

        /// <summary>
        /// 钻石购买：扣除 Price×num 钻石，发放 num 份奖励，记购买次数。
        /// </summary>
        public virtual string DoBuy(Role role, int no, int num)
        {
            string error = GetRow(role, no, out Theme theme, out ThemeConfig config);
            if (error != null)
            {
                return error;
            }
            role.UseDiamond(config.Price * num, Name);
            // Sell-once themes flag the row as bought instead of counting purchases; num still
            // multiplies both the price and the bonus.
            if (theme.IsSellOnce())
            {
                Theme.BonusFlag.Set(theme, no, true);
            }
            else
            {
                theme.AddProgress(no, num);
            }
            GiveTimes(role, config.GetFinalBonusInfos(), num);
            LogToDB(role, no, false, false);
            return null;
        }

        private void GiveTimes(Role role, List<BonusInfo> bonus, int num)
        {
            // Adds num copies of the same list into one BonusInfos and gives them in one call; num
            // of 0 or less gives an empty export.
            var bonusIf = BonusInfos.Create();
            for (int i = 0; i < num; i++)
            {
                bonusIf.Add(bonus);
            }
            role.GiveBonus(bonusIf.Export(), Name);
        }

        /// <summary>
        /// 领取第 no 档的免费奖励。
        /// </summary>
        public virtual string DoFreeBonus(Role role, int no)
        {
            string error = GetRow(role, no, out Theme theme, out ThemeConfig config);
            if (error != null)
            {
                return error;
            }
            // Uses GetBonusInfos, where DoShop and DoBuy use GetFinalBonusInfos.
            theme.SetFreeBonused(no);
            role.GiveBonus(config.GetBonusInfos(), Name);
            LogToDB(role, no, false, false);
            return null;
        }

        /// <summary>
        /// 钻石补足积分到第 num 个未达成档位（与 CheckBuyScore/CheckBuyLevelScore 同样的档位和价格）。
        /// </summary>
        public virtual string DoBuyScore(Role role, int num)
        {
            Theme theme = role.GetTheme(Index);
            if (theme == null)
            {
                return "Activity_Expired";
            }
            int prog = theme.ProgValue;
            ThemeConfig config;
            int diamond;
            // Level-VIP: the first group-0 row not yet finished gives the starting No, and the
            // target is row step+num-1 of group 0. The price is half the missing points, rounded
            // down. Example: progress 30 and target Cond 45 cost 7 diamonds.
            if (theme is ThemeLevelVip)
            {
                int step = 0;
                var category = theme.GetConfig().GetCategory2<ThemeConfigCategory>();
                foreach (var kv in category.GetConfigs(0))
                {
                    if (!theme.IsFinish(kv.Value.No))
                    {
                        step = kv.Value.No;
                        break;
                    }
                }
                config = category.GetConfig(step + num - 1, 0);
                if (config == null || prog >= config.Cond)
                {
                    // An empty string, not null, so callers do not treat it as success; nothing is
                    // charged.
                    return string.Empty;
                }
                diamond = (config.Cond - prog) / 2;
            }
            else
            {
                int step = 0;
                // Example: rows keyed 1 to 3 with Cond 10, 20, 30 and progress 15 give step 2.
                // With num 2 the target is row 3, costing 15 diamonds. If every Cond is reached,
                // step stays 0 and the target is row num-1.
                foreach (var kv in theme.GetConfigs())
                {
                    if (prog < kv.Value.Cond)
                    {
                        step = kv.Key;
                        break;
                    }
                }
                config = theme.GetConfig(step + num - 1);
                if (config == null || prog >= config.Cond)
                {
                    return string.Empty;
                }
                diamond = config.Cond - prog;
            }
            role.UseDiamond(diamond, Name);
            // Progress is set to exactly the target's Cond, so a later call starts counting from
            // the next row.
            theme.ProgValue = config.Cond;
            return null;
        }

        #endregion

        #region 辅助

        /// <summary>
        /// 玩家的活动数据和第 no 档的配置；没有活动为 Activity_Expired，没有配置为 Data_Error。
        /// </summary>
        private string GetRow(Role role, int no, out Theme theme, out ThemeConfig config)
        {
            // config is cleared first so both out values are assigned on every return path.
            config = null;
            theme = role.GetTheme(Index);
            if (theme == null)
            {
                return "Activity_Expired";
            }
            config = theme.GetConfig(no);
            return config == null ? "Data_Error" : null;
        }

        /// <summary>
        /// 活动数据属于调度器当前这一期。
        /// </summary>
        protected bool IsServerActivated(Theme theme)
        {
            // Compares StartTime as Sync does, so a record left from an earlier period of the same
            // theme is not counted.
            return theme != null && IsOpening() && theme.StartTime == StartTime;
        }

        /// <summary>
        /// 把奖励用邮件发给玩家（过期补发或每日补发）。
        /// </summary>
        protected void SendBonus(Role role, Theme theme, List<BonusInfo> bonus, bool expired)
        {
            // A null or empty bonus sends no mail.
            if (bonus == null || bonus.Count == 0)
            {
                return;
            }
            // expired picks the expired title and content; otherwise the daily title is paired
            // with the overflow content.
            string title = expired ? ActivitiesConfig.GetMailExpiredTitle(Name) : ActivitiesConfig.GetMailDailyTitle(Name);
            string content = expired ? ActivitiesConfig.GetMailExpiredContent(Name) : ActivitiesConfig.GetMailOverflow(Name);
            MailComponentSystem.Post(Mail.Personal.Create(title, content).SetAttach(bonus, Name), role.Guid);
        }

        protected void LogToDB(Role role, int no, bool expired, bool vip)
        {
            // Writes only a debug log line here.
            Log.Debug($"{role} {Name}({ID}) bonus {no}{(vip ? " vip" : "")}{(expired ? " expired" : "")}");
        }

        protected void LogTask(Role role, int task, bool expired, bool vip)
        {
            Log.Debug($"{role} {Name}({ID}) task {task}{(vip ? " vip" : "")}{(expired ? " expired" : "")}");
        }

        #endregion

        public void Dispose()
        {
            // OnDispose runs while the scheduler is still set. Clearing it afterwards makes
            // IsOpening false and StartTime/EndTime 0 for any later call.
            OnDispose();
            m_Scheduler?.Dispose();
            m_Scheduler = null;
        }
    }
}
