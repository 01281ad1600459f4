/*
 * Helpers for the boss theme. The daily cap is 3 plus bought battles, and the elapsed day count is
 * measured from StartTime. ResetStage clears boss damage, step, battles used, battles bought and
 * accumulated damage, then resets the step tasks.
 */
using System;
using ETModel;
using MongoDB.Bson;
using Math = System.Math;

namespace ETHotfix
{
    /// <summary>
    /// 起源地震 - 通用方法扩展
    /// </summary>
    public static partial class ThemeExtension
    {
        /// <summary>
        /// 每日挑战最大次数
        /// </summary>
        public static int GetMaxTimes(this ThemeBoss self)
        {
            return 3 + self.BattleBuy;
        }

        /// <summary>
        /// 活动已经开启天数
        /// </summary>
        public static int GetPassDay(this ThemeBoss self, int now = 0)
        {
            // A now of 0 means the current game time.
            if (now == 0)
                now = DateMgr.Game.Now;
            // The +1 makes the start day itself day 1.
            int passDay = DateMgr.Game.GetDaySpan(self.StartTime, now) + 1;
            return passDay;
        }

        /// <summary>
        /// BOSS - 重置
        /// </summary>
        public static void ResetStage(this ThemeBoss self)
        {
            self.BossDamage = 0;
            self.BossStep = 0;
            self.BattleUse = 0;
            self.BattleBuy = 0;
            self.AccuDamage = 0;
            self.ResetStepTask();
        }
    }
}
