/*
 * Sign-in reward checks. A day's reward counts as handled when DailyValue flags it, or when the
 * role was created after that day. The step reward unlocks once at least that many days count as
 * handled or bonused.
 */
using ETModel;
using MongoDB.Bson;

namespace ETHotfix
{
    public static partial class ThemeExtension
    {
        /// <summary>
        /// 当日奖励是否领取
        /// </summary>
        public static bool CheckDailyReward(this ThemeNewSpringSign sign, int day)
        {
            bool check = ThemeNewSpringSign.DailyValue.Check(sign, day);
            if (!check)
            {
                // Day 2 falls at StartTime + 172800, and a role whose creation day starts later is
                // treated as having claimed it.
                long time = sign.StartTime + day * 86400;
                if (DateMgr.Game.GetDayStartTime(sign.Domain.CreateTime) > time)
                {
                    return true;
                }
            }

            return check;
        }

        /// <summary>
        /// 当日登录奖励可以领取
        /// </summary>
        public static bool CheckStepReward(this ThemeNewSpringSign sign, int day)
        {
            int sum = 0;
            int max = sign.GetCategory().GetMaxNo(0);
            for (int i = 0; i < max; i++)
            {
                // Day i is paired with bonus flag i + 1.
                if (sign.CheckDailyReward(i) || sign.IsBonused(i + 1))
                {
                    sum++;
                } 
            }

            return sum >= day;
        }
    }
}
