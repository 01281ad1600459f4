/*
 * Rules for the anniversary contest. The daily challenge cap is a fixed 2 and a score is the
 * floored square root of damage. ResetRound clears camp, stage, round score and the stage state,
 * then clears every target reward claim configured for this theme id.
 */
using System;
using System.Linq;
using ETModel;
using MongoDB.Bson;
using Math = System.Math;

namespace ETHotfix
{
    /// <summary>
    /// 周年庆 - 通用方法扩展
    /// </summary>
    public static partial class ThemeExtension
    {
        /// <summary>
        /// 每日挑战最大次数
        /// </summary>
        public static int GetMaxTimes(this AnniversaryGame self)
        {
            return 2;
        }

        /// <summary>
        /// 比赛分数计算公式
        /// </summary>
        public static int GetAnniversaryGameScore(long damage)
        {
            if (damage <= 0)
                return 0;

            // Damage 10000 gives 100 and damage 99 gives 9; non-positive damage has already
            // returned 0 above.
            double val = Math.Pow(damage, 0.5);
            return Math.Max(0, (int)Math.Floor(val));
        }

        /// <summary>
        /// 领取完奖励后，重置活动状态
        /// </summary>
        public static void ResetRound(this AnniversaryGame self)
        {
            self.Camp = 0;
            self.JoinStage = 0;
            self.RoundScore = 0;
            self.ResetStage();
            // A theme id with no target configs only skips the claim reset.
            var cfgList = AnniversaryGameTargetConfigCategory.Instance.GetConfigs(self.ID);
            if (cfgList != null)
            {                
                foreach (var cfg in cfgList)
                {
                    self.SetBonused(cfg.No, false);
                }                   
            }
        }
    }
}
