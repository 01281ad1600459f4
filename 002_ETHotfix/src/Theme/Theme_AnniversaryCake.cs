/*
 * Keeps the latest dividend total in memory and pays rank bonuses through the rank-task base.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 周年庆蛋糕：跨服分红结算（7141）记下这一期的分红总额并按名次发奖；查询返回分红总额（个人分红的规则不在首个提交中，为 0）。
    /// </summary>
    [Theme("AnniversaryCake")]
    public class Theme_AnniversaryCake : Theme_RankTask
    {
        private long m_DividendSum;

        public ETTask<DData> QueryDividend()
        {
            // Completes at once, and "bonus" is always 0.
            return ETTask<DData>.FromResult(new DData("sum", m_DividendSum, "bonus", 0L));
        }

        public void DoDividendBonus(List<RankRecord> list, long sum, long time)
        {
            // The total is stored before the rank bonus is paid and is held only in this field.
            // Each settlement overwrites it.
            m_DividendSum = sum;
            DoRankBonus(list, time, StartTime);
        }
    }
}
