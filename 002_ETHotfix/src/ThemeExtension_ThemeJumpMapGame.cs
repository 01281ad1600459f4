/*
 * Daily and reward rules for ThemeJumpMapGame. GetMaxTimes allows 3 runs plus purchased ones, and
 * GetTaskProgValue feeds task pool ids 96 to 98 from the join and score counters. GetJoinLimitTime
 * closes entry three hours before the end. ResetDaily clears the daily counters and daily task
 * claims, and CheckCanBonus gates rating rewards on the best score in each group.
 */
using System;
using ETModel;
using MongoDB.Bson;
using Math = System.Math;

namespace ETHotfix
{
    /// <summary>
    /// 跳跳乐主题 - 通用方法扩展
    /// </summary>
    public static partial class ThemeExtension
    {
        /// <summary>
        /// 最大挑战次数
        /// </summary>
        public static int GetMaxTimes(this ThemeJumpMapGame self)
        {
            return 3 + self.BuyTimes;
        }

        private static int GetTaskProgValue(this ThemeJumpMapGame self, ThemeTaskConfig task, ThemeTaskPoolConfig config)
        {
            // 96 counts joins, 97 sums today's three scores and 98 sums the lifetime totals; other
            // pool ids make no progress.
            return config.Id switch
            {
                96 => self.JoinTimes,
                97 => self.DailyScore1 + self.DailyScore2 + self.DailyScore3,
                98 => self.TotalScore1 + self.TotalScore2 + self.TotalScore3,
                _ => 0,
            };
        }

        /// <summary>
        /// 获取最晚参与活动时间
        /// </summary>
        public static long GetJoinLimitTime(this ThemeJumpMapGame self)
        {
            // 3 * 3600 seconds is three hours before EndTime.
            return self.EndTime - (3 * 3600);
        }

        private static void ResetDaily(this ThemeJumpMapGame self)
        {
            self.BuyTimes = 0;
            self.JoinTimes = 0;
            self.DailyScore1 = 0;
            self.DailyScore2 = 0;
            self.DailyScore3 = 0;
            // Every task id in the inclusive group-0 range is set back to unclaimed.
            var bound = self.GetTaskCategory().GetBounds(0);
            for (int i = bound.Item1; i <= bound.Item2; i++)
            {
                self.SetTaskBonused(i, false);
            }
        }

        /// <summary>
        /// 是否可以领取评分奖励
        /// </summary>
        public static bool CheckCanBonus(this ThemeJumpMapGame self, int id)
        {
            if (self.IsBonused(id)) return false;
            var cfg = JumpMapGameLevelConfigCategory.Instance.Get(id);
            if (cfg == null) return false;

            // A reward qualifies only if it is unclaimed and its config exists, and the best score
            // of its group reaches cfg.Score; groups outside 1 to 3 never qualify.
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
