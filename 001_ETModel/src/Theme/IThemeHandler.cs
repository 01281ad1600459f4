/*
 * Declares what a theme scheduler offers: its time window, per-role sync and stop, and the shared
 * reward, shop and purchase actions. The ranked variant adds a rank type, date and stage, a rule
 * check and async score insertion.
 */
using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// 活动调度器：一个 ThemesConfig 行一个。负责活动时间、玩家活动数据的开启/同步/关闭，以及通用的领奖、商店、购买操作。
    /// Do* 返回 null 表示成功，否则为错误码。
    /// </summary>
    public interface IThemeHandler : IDisposable
    {
        int ID { get; }

        string Name { get; }

        long StartTime { get; }

        long EndTime { get; }

        bool IsOpening();

        void Sync(Role role);

        void Stop(Role role, Theme theme);

        string DoBonus(Role role, int no);

        string DoBonusTask(Role role, int task);

        string DoBonusTasks(Role role);

        string DoBonusGroupTasks(Role role, int group);

        string DoShop(Role role, int no, int num = 1);

        string DoBuy(Role role, int no, int num);

        string DoFreeBonus(Role role, int no);

        string DoBuyScore(Role role, int num);
    }

    /// <summary>
    /// 带排行的活动调度器。
    /// </summary>
    public interface IThemeRankHandler : IThemeHandler
    {
        int RankType { get; }

        long RankDate { get; }

        int Stage { get; }

        bool Support { get; }

        bool CheckRule();

        long GetRankDate(long rankDate = 0L);

        ETTask TryInsertAsync(Role role, long score, long rankDate = 0L);

        /// <summary>
        /// Receives a batch of RankRecord rows together with a time and a date, and grants the rank
        /// bonuses for them.
        /// </summary>
        void DoRankBonus(List<RankRecord> list, long time, long date);
    }
}
