/*
 * A theme task that feeds a leaderboard. TryInsertAsync records a role's score only while the pool
 * row gives a rank type and the theme is open, keyed by rank type, theme ID, the role's UID and a
 * rank date. DoRankBonus later takes the ranked records and mails each one the bonus row for its
 * rank from the pool's fourth sub-table.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 带排行的任务活动：排行类型取活动池的 RankType，排行日期为本期开始时间（活动池 NoRankTime 时为 0）。
    /// 跨服结算（CMD_CS2G_THEME_RANK_BALANCE）按名次把排行奖励表（活动池 Config4）的奖励邮件给玩家。
    /// </summary>
    [Theme(nameof(Theme_RankTask))]
    public class Theme_RankTask : Theme_ExpiredTask, IThemeRankHandler
    {
        public int RankType => Config.Pool?.RankType ?? 0;

        /// <summary>
        /// With NoRankTime every period shares date 0, and so one board. Otherwise each period's
        /// StartTime keeps its scores apart.
        /// </summary>
        public long RankDate => Config.Pool != null && Config.Pool.NoRankTime ? 0 : StartTime;

        /// <summary>
        /// Theme_VoidClashBattle overrides this to count stages from 1.
        /// </summary>
        public virtual int Stage => Step;

        /// <summary>
        /// False when the pool row is missing or its RankType is 0; then CheckRule fails and no
        /// score is inserted.
        /// </summary>
        public bool Support => RankType > 0;

        public bool CheckRule()
        {
            return Support && IsOpening();
        }

        public long GetRankDate(long rankDate = 0L)
        {
            // A nonzero caller date wins; 0 falls back to RankDate.
            return rankDate != 0 ? rankDate : RankDate;
        }

        public async ETTask TryInsertAsync(Role role, long score, long rankDate = 0L)
        {
            if (!CheckRule())
            {
                return;
            }
            await Api.Rank.TryInsertAsync(RankType, ID, RadixHelper.UID(role.Guid), score, GetRankDate(rankDate));
        }

        public void DoRankBonus(List<RankRecord> list, long time, long date)
        {
            RankBonusConfigCategory category = Config.GetCategory4<RankBonusConfigCategory>();
            // With no Config4 table, or one of another type, no mail is sent.
            if (category == null)
            {
                return;
            }
            foreach (RankRecord record in list)
            {
                RankBonusConfig bonus = category.GetRankBonus(record.Rank);
                // Ranks without a bonus row get nothing and the loop goes on.
                if (bonus == null)
                {
                    continue;
                }
                // One personal mail per record, with title and overflow text looked up by the
                // theme's Name.
                MailComponentSystem.Post(Mail.Personal.Create(ActivitiesConfig.GetMailTitle(Name), ActivitiesConfig.GetMailOverflow(Name))
                    .SetAttach(bonus.GetBonusInfos(), Name), RadixHelper.UID(record.Guid));
            }
        }
    }
}
