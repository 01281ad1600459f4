/*
 * Keeps one boss record per period in m_Data, shared by every player on this server. OnStart
 * replaces it with a fresh record stamped with this period's ID and StartTime, and Import merges
 * cross-server data into it only when the version matches. AddDamageAsync adds each challenge's
 * damage to the shared total while the theme is open. ReceiveAllReward pays every step that
 * ThemeComponent reports ready and can advance the role's ReceiveStep.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 活动BOSS：本服这一期的BOSS数据（阶段、伤害）保存在 ThemeBossData，跨服同步（7134）导入。
    /// 玩家的挑战伤害累计到BOSS数据并进入排行。
    /// </summary>
    [Theme("ThemeBoss")]
    public class Theme_ThemeBoss : Theme_RankTask
    {
        /// <summary>
        /// Until OnStart runs, this record has no ThemeId or StartTime set.
        /// </summary>
        protected ThemeBossData m_Data = new ThemeBossData();

        public ThemeBossData Data => m_Data;

        protected override void OnStart(TimeScheduler scheduler)
        {
            // A new object each start, so the last period's damage does not carry over.
            m_Data = new ThemeBossData { ThemeId = ID, StartTime = StartTime };
        }

        /// <summary>
        /// 导入跨服同步的BOSS数据（只认这一期的）。
        /// </summary>
        public void Import(DData args)
        {
            // Data without "version" is always merged. A version other than this period's
            // StartTime is dropped as stale.
            if (args.ContainsKey("version") && args.QueryLong("version") != m_Data.StartTime)
            {
                return;
            }
            ThemeModuleSystem.ImportData(m_Data, args);
        }

        public string CheckChallenge(ThemeBoss theme, bool isSweep)
        {
            return SingleComponent<ThemeComponent>.Instance.CheckThemeBossStart(theme, isSweep);
        }

        /// <summary>
        /// 把玩家的伤害加到BOSS上，返回累计伤害。
        /// </summary>
        public async ETTask<DData> AddDamageAsync(Role role, long damage)
        {
            // Nothing is awaited, so the method completes synchronously.
            await ETTask.CompletedTask;
            if (!IsOpening())
            {
                return ResponseUtil.CommonError("Activity_Over");
            }
            m_Data.Damage += damage;
            m_Data.ServerTime = DateMgr.Game.Now;
            // The reply holds the server-wide total, not the role's own damage.
            return new DData("damage", m_Data.Damage);
        }

        /// <summary>
        /// 领取全部已完成的档位奖励；isFill 时一并记下已领到的阶段。
        /// </summary>
        public string ReceiveAllReward(Role role, ThemeBoss theme, bool isFill)
        {
            List<int> nos = new List<int>();
            // CheckBonus fills nos with the step numbers ready to claim, or returns an error
            // before any is paid.
            string error = SingleComponent<ThemeComponent>.Instance.CheckBonus(role, ID, ref nos);
            if (error != null)
            {
                return error;
            }
            foreach (int no in nos)
            {
                // Stops at the first failed step. Steps paid before it stay paid.
                error = DoBonus(role, no);
                if (error != null)
                {
                    return error;
                }
                // ReceiveStep only rises, to the highest step paid. Example: nos 2 then 3 with
                // ReceiveStep 1 leaves 3.
                if (isFill && no > theme.ReceiveStep)
                {
                    theme.ReceiveStep = no;
                }
            }
            return null;
        }

        public void SyncRole(Role role)
        {
            Sync(role);
        }
    }
}
