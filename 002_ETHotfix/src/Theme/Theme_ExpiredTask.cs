/*
 * Adds task-reward catch-up to the close step of Theme_Expired.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 过期补发（含任务）：活动关闭时补发已完成未领取的档位和任务奖励。
    /// </summary>
    [Theme(nameof(Theme_ExpiredTask))]
    public class Theme_ExpiredTask : Theme_Expired
    {
        protected override void OnClose(Role role, Theme theme)
        {
            base.OnClose(role, theme);
            // Tiers are handled first, then tasks, each in its own SendBonus call.
            DoExpireTaskBonus(role, theme, true);
        }
    }
}
