/*
 * Base for cross-server activity schedulers, each wrapping one ThemesConfig row. Initialize must
 * run first: it stores the config and id, then calls the subclass's StartTimer only when the
 * config is working. Reset re-reads the row by id and keeps the old config when the row is gone.
 * Dispose only forwards to OnDispose for subclass cleanup. The domain variant loads and restores
 * its shared record before calling the base Initialize, so StartTimer can already use it.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 跨服活动调度器基类：一个 ThemesConfig 行一个（ZoneThemeComponentSystem 按类名
    /// "Z" + 活动处理器名创建，例如 ZTheme_TacticalTrial）。活动时间取自配置；
    /// 配置启用时开始计时（StartTimer），Reset 按配置重新开始。
    /// </summary>
    public abstract class AZoneThemeHandler : IDisposable
    {
        /// <summary>
        /// Null until Initialize runs; Name, StartTime, EndTime, IsWorking and the mail texts all
        /// read it, so they throw if used earlier.
        /// </summary>
        public ThemesConfig Config { get; private set; }

        public int ID { get; private set; }

        public string Name => Config.Name;

        public long StartTime => Config.StartTime;

        public long EndTime => Config.EndTime;

        /// <summary>
        /// 配置启用且有开始时间。
        /// </summary>
        public bool IsWorking => Config.IsWorking;

        /// <summary>
        /// 过期奖励补发邮件的内容。
        /// </summary>
        public string MailContent => ActivitiesConfig.GetMailExpiredContent(Name);

        public virtual async ETTask Initialize(ThemesConfig config)
        {
            Config = config;
            ID = config.Id;
            await ETTask.CompletedTask;
            if (IsWorking)
            {
                StartTimer();
            }
        }

        public bool IsOpening() => Config.IsOpening();

        public string GetRankMailTitle()
        {
            return ActivitiesConfig.GetMailTitle(Name);
        }

        public string GetRankMailContent(RankRecord record)
        {
            return Mail.Localize("Mail_Activity_RankContent", Name, record.Rank);
        }

        /// <summary>
        /// 配置重载后按新配置重新开始（子类先停下自己的计时器）。
        /// </summary>
        public virtual void Reset()
        {
            Config = ThemesConfigCategory.Instance.Get(ID) ?? Config;
        }

        protected abstract void StartTimer();

        protected virtual void OnDispose()
        {
        }

        public void Dispose()
        {
            OnDispose();
        }
    }

    /// <summary>
    /// 有公共记录的跨服活动：记录（Domain，每个活动一份）在开始计时前从公共库读入。
    /// </summary>
    public abstract class AZoneThemeDomainHandler<T> : AZoneThemeHandler where T : ZoneThemeDomain, new()
    {
        public T Domain { get; private set; }

        public override async ETTask Initialize(ThemesConfig config)
        {
            T domain = new T();
            domain.SetTheme(config.Id);
            domain.Restore(await domain.LoadAsync());
            // Domain is set only after the load completes, so it stays null if LoadAsync throws.
            Domain = domain;
            await base.Initialize(config);
        }
    }
}
