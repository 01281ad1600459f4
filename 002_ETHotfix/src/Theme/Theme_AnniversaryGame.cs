/*
 * Records challenge and sweep results on the player's AnniversaryGame data, but only after the
 * boss has accepted the damage.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 周年庆阵营BOSS：挑战和扫荡按活动BOSS累计伤害，本轮分数记在玩家的活动上；跨服阵营结算（7140）
    /// 按名次发奖。
    /// </summary>
    [Theme("AnniversaryGame")]
    public class Theme_AnniversaryGame : Theme_ThemeBoss
    {
        public async ETTask<DData> DoChallengeAsync(Role role, AnniversaryGame theme, long damage, int step, long seed, DData resultDb)
        {
            // If AddDamageAsync fails, its result is returned as is and none of the player's
            // counters change.
            DData result = await AddDamageAsync(role, damage);
            if (!ErrType.IsSuccess(result))
            {
                return result;
            }
            theme.BattleUse++;
            theme.AccuDamage += damage;
            // RoundScore is an int, so the damage goes through MathUtil.Long2Int first.
            theme.RoundScore += MathUtil.Long2Int(damage);
            // BossDamage and BossStep only ever rise. After challenges of 500 and then 300,
            // BossDamage stays at 500 while AccuDamage grows to 800.
            if (theme.BossDamage < damage)
            {
                theme.BossDamage = damage;
            }
            if (theme.BossStep < step)
            {
                theme.BossStep = step;
            }
            // The reply carries the role's exported bonus, plus the caller's seed and resultDb
            // unchanged.
            DData data = new DData("bonus", role.ExportBonus());
            data.SetLong("seed", seed);
            data.Set("resultDb", resultDb);
            return data;
        }

        /// <summary>
        /// 扫荡：按最高伤害再挑战一次。
        /// </summary>
        public async ETTask<DData> DoSweepAsync(Role role, AnniversaryGame theme)
        {
            // Repeats the best single hit. After the 500 and 300 challenges above, a sweep adds
            // 500 more, taking AccuDamage to 1300, while BossDamage and BossStep stay as they are.
            DData result = await AddDamageAsync(role, theme.BossDamage);
            if (!ErrType.IsSuccess(result))
            {
                return result;
            }
            theme.BattleUse++;
            theme.AccuDamage += theme.BossDamage;
            theme.RoundScore += MathUtil.Long2Int(theme.BossDamage);
            return new DData("bonus", role.ExportBonus());
        }

        public void DoCampSettlement(List<RankRecord> list, int rank, long time)
        {
            // Pays rank bonuses for the list under this period's StartTime.
            DoRankBonus(list, time, StartTime);
        }
    }
}
