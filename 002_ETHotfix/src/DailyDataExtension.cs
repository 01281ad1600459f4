/*
 * Resets a DailyData when the game-local day of the given time differs from its stored Day. A
 * domain hook runs first, then Day is updated and the other keys are cleared.
 */
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
    public static class DailyDataExtension
    {
        static string[] s_NoClearKeys = { "day" };

        public static bool Update(this DailyData daily, long time, bool force = false)
        {
            int day = DateMgr.Game.GetLocalDay(time);
            if (day != daily.Day || force)
            {
                // Runs before Day is assigned, so the hook can still read the previous day
                // alongside the new one.
                PreUpdate(daily, day);
                daily.Day = day;
                ClearDatas(daily);
                return true;
            }
            return false;
        }

        private static void PreUpdate(this DailyData daily, int day)
        {
            daily.Domain.PreUpdateDaily(daily, day);
        }

        private static void ClearDatas(this DailyData daily)
        {
            var keys = daily.MutableKeys;
            // Keys in s_NoClearKeys are taken out of the list so they survive the clearing.
            foreach (var k in s_NoClearKeys)
            {
                keys.Remove(k);
            }
            foreach(var k in keys)
            {
                daily.Remove(k);
            }
        }
    }
}
