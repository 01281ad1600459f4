/*
 * Push handler that records, under "rankChangeTime", the newest rank-change time for an open
 * tactical-trial theme whose version matches.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public class TacticalTrialRankChanged : IPushHandler
    {
        public override string Name => nameof(TacticalTrialRankChanged);
        
        public override async ETTask Run(Role role, DData args)
        {
            TacticalTrial theme = role.GetTheme<TacticalTrial>(args.QueryInt("id"));
            var version = args.QueryLong("version");
            var time =  args.QueryLong("time");
            
            // A time is stored only if it is no earlier than the theme start and strictly later
            // than the stored one. Old or duplicate pushes are ignored, and the stored value only
            // grows.
            if (theme != null && theme.IsOpening() && theme.StartTime == version 
                && time >= theme.StartTime && time > theme.GetLong("rankChangeTime"))
            {
                //更新红点提示
                theme.SetLong("rankChangeTime", time);
            }
            await ETTask.CompletedTask;
        }
    }
}
