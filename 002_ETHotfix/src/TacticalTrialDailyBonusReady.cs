/*
 * Push handler that records a pending daily bonus on a tactical-trial theme. It stores the pushed
 * day under "dailyBonusDay" so that later reads of that key can show the hint.
 */
using ETModel;

namespace ETHotfix
{
    public class TacticalTrialDailyBonusReady : IPushHandler
    {
        public override string Name => nameof(TacticalTrialDailyBonusReady);
        
        public override async ETTask Run(Role role, DData args)
        {
            TacticalTrial theme = role.GetTheme<TacticalTrial>(args.QueryInt("id"));
            long day =  args.QueryLong("day");
            // The push is accepted only if all of these hold: its version equals the theme's
            // StartTime, its day is today's start, that day falls after the theme's start day, and
            // it is newer than the stored day. Stale or repeated pushes therefore change nothing.
            if (theme != null && theme.IsOpening() && theme.StartTime == args.QueryLong("version") 
                && day == DateMgr.Game.GetDayStartTime() && day > DateMgr.Game.GetDayStartTime(theme.StartTime) && day > theme.GetLong("dailyBonusDay"))
            {
                //更新红点提示
                theme.SetLong("dailyBonusDay", day);
            }
            await ETTask.CompletedTask;
        }
    }
}
