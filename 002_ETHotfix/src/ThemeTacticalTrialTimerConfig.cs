/*
 * Encodes tactical-trial states as ints and builds a ChainTimer that fires Begin at the start, one
 * numbered balance node at each day boundary before the end, and End at endTime.
 */
using ETModel;

namespace ETHotfix
{
    public static class ThemeTacticalTrialState
    {
        public const int Null = 0;
        public const int Begin = 1;
        public const int Balance = 2;
        public const int End = 3;

        public static int GetBalanceState(int day)
        {
            // The day number goes above the low four bits, which hold Balance. Example: day 2
            // gives (2<<4)|2 = 34.
            return (day << 4) | Balance;
        }
    }

    public static class ThemeTacticalTrialTimerConfig
    {
        public static ChainTimer CreateTimer(long startTime, long endTime)
        {
            var timer = ChainTimer.Create("TacticalTrial")
                                  .SetTime(startTime)
                                  .AddNode(0, ThemeTacticalTrialState.Begin);

            int type = 1;

            // Example, assuming GetDayStartTime gives the day's midnight: start at 10:00 and end
            // at 12:00 two days later give nodes at 0 (Begin), 50400 (day 1, 18), 136800 (day 2,
            // 34) and 180000 (End).
            for (long time = DateMgr.Game.GetDayStartTime(startTime) + 86400;
                 time < endTime;
                 time += 86400)
            {
                timer.AddNode((int)(time - startTime), ThemeTacticalTrialState.GetBalanceState(type++));
            }

            timer.AddNode((int)(endTime - startTime), ThemeTacticalTrialState.End);

            return timer;
        }
    }
}
