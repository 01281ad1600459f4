/*
 * Mails players the tier rewards they finished but never claimed when a theme closes. OnClose runs
 * DoExpiredBonus. DoExpireTaskBonus does the same for tasks and is called by subclasses such as
 * Theme_ExpiredTask. Each method merges everything due into one SendBonus call and sends nothing
 * when nothing is due.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 过期补发：活动关闭时把已完成未领取的档位奖励用邮件补发给玩家。
    /// </summary>
    [Theme(nameof(Theme_Expired))]
    public class Theme_Expired : AThemeHandler
    {
        protected override void OnClose(Role role, Theme theme)
        {
            DoExpiredBonus(role, theme, true);
        }

        /// <summary>
        /// 补发已完成未领取的档位奖励。
        /// </summary>
        protected virtual void DoExpiredBonus(Role role, Theme theme, bool expired = true)
        {
            var configs = theme.GetConfigs();
            // Themes that are not IPlayRewardable, or that have no tier rows, get nothing.
            if (configs == null || !(theme is IPlayRewardable))
            {
                return;
            }
            var bonusIf = BonusInfos.Create();
            foreach (var kv in configs)
            {
                if (!theme.IsBonused(kv.Key) && theme.IsFinish(kv.Key))
                {
                    // The tier is marked as claimed before its bonus is gathered, so a second run
                    // finds nothing left to send.
                    theme.SetBonused(kv.Key);
                    LogToDB(role, kv.Key, expired, false);
                    // GetFinalBonusInfos is the full list, with base and VIP items together.
                    bonusIf.Add(kv.Value.GetFinalBonusInfos());
                }
            }
            if (!bonusIf.IsEmpty)
            {
                SendBonus(role, theme, bonusIf.Export(), expired);
            }
        }

        /// <summary>
        /// 补发已完成未领取的任务奖励（免费任务除外）。
        /// </summary>
        protected virtual void DoExpireTaskBonus(Role role, Theme theme, bool expired = true)
        {
            var tasks = theme.GetTasks();
            if (tasks == null)
            {
                return;
            }
            var bonusIf = BonusInfos.Create();
            foreach (var kv in tasks)
            {
                // Free tasks are left out. Unlike tiers, tasks get no IPlayRewardable check.
                if (!kv.Value.IsFree && !theme.IsTaskBonused(kv.Key) && theme.IsTaskFinish(kv.Key))
                {
                    theme.SetTaskBonused(kv.Key);
                    LogTask(role, kv.Key, expired, false);
                    // Task rows use GetBonusInfos, which returns every item of the row.
                    bonusIf.Add(kv.Value.GetBonusInfos());
                }
            }
            if (!bonusIf.IsEmpty)
            {
                SendBonus(role, theme, bonusIf.Export(), expired);
            }
        }
    }
}
