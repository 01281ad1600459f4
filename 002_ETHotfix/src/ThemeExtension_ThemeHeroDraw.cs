/*
 * Draw-count bookkeeping for hero draw themes. OnDaily banks the unused allowance of missed days
 * into a pool capped at 140 and adds VIP draws. GetLeftDrawTimes adds the banked draws, the VIP
 * draws and today's remaining share of 20. GetVipBonusDrawTimes gives 10 for each day since the
 * start, the start day included.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public static partial class ThemeExtension
    {
        private static void OnDaily(this ThemeHeroDraw self)
        {
            int day = self.Days;
            // A Days of 0 skips the catch-up, but the daily counters below are still reset.
            if (day > 0)
            {
                int localDay = DateMgr.Game.GetLocalDay();
                int day2 = localDay - day;
                // Days 10 and local day 13 give day2 = 3. VIP adds 30, yesterday's unused 20 -
                // DailyDrawTimes is banked, and then the 2 older days add 40, with each step
                // capped at 140.
                if (day2 > 0)
                {
                    self.Days = localDay;
                    // vip免费
                    if (self.IsVip)
                    {
                        self.VipDrawTimes += 10 * day2;
                    }
                    // 补齐昨天
                    int num = 20 - self.DailyDrawTimes;
                    if (num > 0)
                    {
                        self.LeftDrawTimes = Math.Min(num + self.LeftDrawTimes, 140);
                    }
                    day2--;
                    // 补齐前天-活动开始
                    if (day2 > 0)
                    {
                        self.LeftDrawTimes = Math.Min(self.LeftDrawTimes + day2 * 20, 140);
                    }
                }
            }
            self.DailyDrawTimes = 0;
            self.FreeDraw = false;
            self.ResetDaily();
        }

        /// <summary>
        /// 抽卡次数
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static int GetLeftDrawTimes(this ThemeHeroDraw self)
        {
            // ThemeWishDraw3 reports no draws here.
            if (self is ThemeWishDraw3)
            {
                return 0;
            }
            int result = self.LeftDrawTimes + self.VipDrawTimes;
            result += (20 - self.DailyDrawTimes);
            return result;
        }

        /// <summary>
        /// 优特VIP额外增加的抽卡次数
        /// </summary>
        public static int GetVipBonusDrawTimes(this ThemeHeroDraw self)
        {
            // The start day itself gives 10; a start in the future gives 0.
            int day = (DateMgr.Game.GetLocalDay() - DateMgr.Game.GetLocalDay(self.StartTime));
            if (day >= 0)
            {
                return (day + 1) * 10;
            }
            return 0;
        }
    }
}
