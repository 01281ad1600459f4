/*
 * DodgeBall limits: 3 challenges plus purchased ones, entry closing three hours before EndTime,
 * and task progress for pool ids 74 to 76.
 */
using System;
using ETModel;
using MongoDB.Bson;
using Math = System.Math;

namespace ETHotfix
{
    /// <summary>
    /// 抖次方块 - 通用方法扩展
    /// </summary>
    public static partial class ThemeExtension
    {
        /// <summary>
        /// 最大挑战次数
        /// </summary>
        public static int GetMaxTimes(this DodgeBall self)
        {
            return 3 + self.BuyTimes;
        }

        /// <summary>
        /// 获取最晚参与活动时间
        /// </summary>
        public static long GetJoinLimitTime(this DodgeBall self)
        {
            return self.EndTime - (3 * 3600);
        }

        private static int GetTaskProgValue(this DodgeBall self, ThemeTaskConfig task, ThemeTaskPoolConfig config)
        {
            // 74 counts joins, 75 gives today's score and 76 the total score; any other id gives
            // 0.
            return config.Id switch
            {
                74 => self.JoinTimes,
                75 => self.DailyScore,
                76 => self.TotalScore,
                _ => 0,
            };
        }

    }
}
