using ETModel;

namespace ETHotfix
{
    public static partial class ZoneLegionCupComponentSystem
    {
        /// <summary>
        /// The season's timer, weekly from ZoneLegionCupConfig.StartTime: the season begins on
        /// Monday 00:00, the final race is drawn on Saturday 12:00, the five vote rounds are
        /// revealed on Saturday 20:00 and Sunday 12:00, 16:00, 19:00 and 20:00, and the season
        /// ends on Sunday 22:00. Nodes already passed at the start only set the state; after each
        /// step the records are saved. A timer made before is stopped.
        /// </summary>
        public static void CreateTimer(this ZoneLegionCupComponent self)
        {
            self.Timer?.Dispose();
            const int day = DateMgr.SECONDS_OF_DAY;
            const int hour = DateMgr.SECONDS_OF_HOUR;
            self.Timer = ChainTimer.Create("ZoneLegionCup")
                .SetTime(DateMgr.Game.GetTime(ZoneLegionCupConfig.StartTime, "yyyyMMddHHmmss"))
                .SetInterval(ZoneLegionCupConfig.PeriodDays, TimeUnitType.Day)
                .ConfigSkipLoop(true)
                .ConfigSkipNode(true)
                .AddNode(0, ZoneLegionCupState.SeasonBegin)
                .AddNode(5 * day + 12 * hour, ZoneLegionCupState.FinalRace)
                .AddNode(5 * day + 20 * hour, ZoneLegionCupState.GetDoneState(1))
                .AddNode(6 * day + 12 * hour, ZoneLegionCupState.GetDoneState(2))
                .AddNode(6 * day + 16 * hour, ZoneLegionCupState.GetDoneState(3))
                .AddNode(6 * day + 19 * hour, ZoneLegionCupState.GetDoneState(4))
                .AddNode(6 * day + 20 * hour, ZoneLegionCupState.GetDoneState(5))
                .AddNode(6 * day + 22 * hour, ZoneLegionCupState.SeasonFinish)
                .SetHandler(async timer =>
                {
                    await self.OnTimer(timer);
                    await self.Data.FlushAsync();
                });
            self.Timer.Start();
        }
    }
}
