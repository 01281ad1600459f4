/*
 * Daily and reward rules for ThemeMergeBigWatermelon. GetMaxTimes allows 3 runs plus purchased
 * ones, and GetTaskProgValue feeds task pool ids 118 to 120. GetJoinLimitTime closes entry three
 * hours before the end. ResetDaily also clears the run state, and CheckCanBonus gates rating
 * rewards on the best score in each group.
 */
using System;
using ETModel;
using MongoDB.Bson;
using Math = System.Math;

namespace ETHotfix
{
    /// <summary>
    /// 合成大西瓜1个主题 - 通用方法扩展
    /// </summary>
    public static partial class ThemeExtension
    {
        /// <summary>
        /// 最大挑战次数
        /// </summary>
        public static int GetMaxTimes(this ThemeMergeBigWatermelon self)
        {
            return 3 + self.BuyTimes;
        }

        private static int GetTaskProgValue(this ThemeMergeBigWatermelon self, ThemeTaskConfig task, ThemeTaskPoolConfig config)
        {
            // 118 counts joins, 119 sums today's three scores and 120 sums the lifetime totals;
            // other pool ids make no progress.
            return config.Id switch
            {
                118 => self.JoinTimes,
                119 => self.DailyScore1 + self.DailyScore2 + self.DailyScore3,
                120 => self.TotalScore1 + self.TotalScore2 + self.TotalScore3,
                _ => 0,
            };
        }

        /// <summary>
        /// 获取最晚参与活动时间
        /// </summary>
        public static long GetJoinLimitTime(this ThemeMergeBigWatermelon self)
        {
            // 3 * 3600 seconds is three hours before EndTime.
            return self.EndTime - (3 * 3600);
        }

        private static void ResetDaily(this ThemeMergeBigWatermelon self)
        {
            self.BuyTimes = 0;
            self.JoinTimes = 0;
            self.DailyScore1 = 0;
            self.DailyScore2 = 0;
            self.DailyScore3 = 0;
            // Beyond the shared daily counters, the seed, the run level and both the prop use
            // counts and the prop purchase counts restart each day.
            self.Seed = 0;
            self.RunLevel = 0;
            self.RunShakePropTimes = 0;
            self.RunBuoyancyPropTimes = 0;
            self.RunShakePropBuyTimes = 0;
            self.RunBuoyancyPropBuyTimes = 0;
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
        public static bool CheckCanBonus(this ThemeMergeBigWatermelon self, int id)
        {
            if (self.IsBonused(id)) return false;
            var cfg = MergeBigWatermelonLevelConfigCategory.Instance.Get(id);
            if (cfg == null) return false;

            // The best score of the reward's group must reach cfg.Score; groups outside 1 to 3
            // never qualify.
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
