/*
 * Daily reset and rating-reward check for YummySynthesis. ResetDaily zeroes the daily purchase
 * count, the join count and the three per-mode scores, and clears the claim flags of the daily
 * tasks. CheckCanBonus allows a rating reward only when it is unclaimed and the best score in the
 * reward's group meets the reward's threshold.
 */
using System;
using ETModel;
using MongoDB.Bson;
using Math = System.Math;

namespace ETHotfix
{
    public static partial class ThemeExtension
    {
        private static void ResetDaily(this YummySynthesis self)
        {
            self.BuyTimes = 0;
            self.JoinTimes = 0;
            self.DailyScore1 = 0;
            self.DailyScore2 = 0;
            self.DailyScore3 = 0;
            // GetBounds(0) gives an inclusive id range, and each task id in it is set back to
            // unclaimed.
            var bound = self.GetTaskCategory().GetBounds(0);
            for (int i = bound.Item1; i <= bound.Item2; i++)
            {
                self.SetTaskBonused(i, false);
            }
        }
        /// <summary>
        /// 全民消除 - 是否可以领取评分奖励
        /// </summary>
        public static bool CheckCanBonus(this YummySynthesis self, int id)
        {
            if (self.IsBonused(id)) return false;
            var cfg = YummySynthesisLevelConfigCategory.Instance.Get(id);
            if (cfg == null) return false;

            // Groups other than 1 to 3 never qualify.
            return cfg.Group switch
            {
                1 => self.MaxScore1 >= cfg.Score,
                2 => self.MaxScore2 >= cfg.Score,
                3 => self.MaxScore3 >= cfg.Score,
                _ => false
            };
        }
    }
}
