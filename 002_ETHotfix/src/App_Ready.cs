/*
 * Handles the AppReady async event: it marks the app ready, starts the timer component, then runs
 * a fixed chain of per-server-type preparation steps and reports progress 0.9. Each Ready step
 * returns at once unless App.AppType.Is matches its type, so a process only does the work for the
 * types it reports. The steps are awaited one after another in the order Manager, Dist, Login,
 * Charge, Cross, Region, Game, so any remote sync in an earlier step completes before a later step
 * begins.
 */
using ETModel;

namespace ETHotfix
{
    [AsyncEvent]
    public class App_Ready : AAsyncEvent<AsyncEvent.AppReady>
    {
        protected override async ETTask Run( AsyncEvent.AppReady arg )
        {
            // The ready flag is set before the timer starts and before any step runs, so it is
            // already true during every step below.
            App.IsReady = true;

            Scene scene = Game.Scene;

            scene.GetComponent<TimerComponent>().Start();

            await ReadyManagerServer();
            await ReadyDistServer();
            await ReadyLoginServer();
            await ReadyChargeServer();
            await ReadyCrossServer();
            await ReadyRegionServer();
            await ReadyGameServer();

            // Progress stops at 0.9 here; App_Start's handler is the one that reports 1 with
            // Finish.
            arg.Report.Report( 0.9, "Ready" );

            await ETTask.CompletedTask;
        }

        private async ETTask ReadyManagerServer()
        {
            if ( !App.AppType.Is( AppType.Manager ) )
                return;

            // Posts inner command 1004 with an empty DData to the configured manager server; the
            // call is issued without await.
            InnerCommand.Post( App.Config.ManagerServer.AsEnumerable(), 1004, DData.Empty );

            await ETTask.CompletedTask;
        }

        private async ETTask ReadyDistServer()
        {
            if ( !App.AppType.Is( AppType.Dist ) )
                return;

            // The whitelist sync is awaited to completion before the alias sync starts.
            await WhiteListSystem.SyncRemote( SingleComponent<WhiteListComponent>.Instance );

            await DistAliasSystem.SyncRemote( SingleComponent<DistAliasComponent>.Instance );
        }

        private async ETTask ReadyLoginServer()
        {
            if ( !App.AppType.Is( AppType.Login ) )
                return;

            // Login servers sync the whitelist first, then post command 4009 with an empty payload
            // to every dist the login config enumerates.
            await WhiteListSystem.SyncRemote( SingleComponent<WhiteListComponent>.Instance );

            InnerCommand.Post( App.Config.LoginServer.EnumerateDists(), 4009, DData.Empty );
        }

        private async ETTask ReadyChargeServer()
        {
            // Charge servers do nothing in this step beyond the type check.
            if ( !App.AppType.Is( AppType.Charge ) )
                return;

            await ETTask.CompletedTask;
        }

        private async ETTask ReadyGameServer()
        {
            if ( !App.AppType.Is( AppType.Game ) )
                return;

            // The legion-war, castle-peak and wild-roar Ready calls are made synchronously, before
            // the awaited word-filter and alias syncs.
            LegionWarComponentSystem.Ready( SingleComponent<LegionWarComponent>.Instance );
            CastlePeakSystem.Ready( SingleComponent<CastlePeakComponent>.Instance );
            WildRoarComponentSystem.Ready( SingleComponent<WildRoarComponent>.Instance );

            await WordFilterSystem.SyncRemote( SingleComponent<WordFilterComponent>.Instance );

            await DistAliasSystem.SyncRemote( SingleComponent<DistAliasComponent>.Instance );

            // After both syncs finish, this server's DistId is sent to zones with 9001 and to the
            // charge server with 5004.
            Api.Zone.PostZones( 9001, new DData( "dist", App.DistId ) );

            InnerCommand.Post( AppType.Charge, 5004, new DData( "dist", App.DistId ) );

            // Return values are discarded; the calls are made only for what GetSession does for
            // the Script, Robot and Audit types.
            App.GetSession( AppType.Script );
            App.GetSession( AppType.Robot );
            App.GetSession( AppType.Audit );

            // Open-time sync runs last, after the dist announcements above.
            ServerStateComponentSystem.SyncOpenTime( SingleComponent<ServerStateComponent>.Instance );
        }

        private async ETTask ReadyCrossServer()
        {
            if ( !App.AppType.Is( AppType.Cross ) )
                return;

            // Cross servers ready nine zone components synchronously, then post 7012 to dists
            // carrying this app's AppId rather than a DistId.
            ZoneDanComponentSystem.Ready( SingleComponent<ZoneDanComponent>.Instance );
            ZoneCupComponentSystem.Ready( SingleComponent<ZoneCupComponent>.Instance );
            ZoneThemeComponentSystem.Ready( SingleComponent<ZoneThemeComponent>.Instance );
            ZoneDestinyArenaCupComponentSystem.Ready( SingleComponent<ZoneDestinyArenaCupComponent>.Instance );
            ZoneDestinyArenaComponentSystem.Ready( SingleComponent<ZoneDestinyArenaComponent>.Instance );
            ZoneGodRegionComponentSystem.Ready( SingleComponent<ZoneGodRegionComponent>.Instance );
            ZoneLegionWarComponentSystem.Ready( SingleComponent<ZoneLegionWarComponent>.Instance );
            ZoneWildRoarComponentSystem.Ready( SingleComponent<ZoneWildRoarComponent>.Instance );
            ZoneLegionCupComponentSystem.Ready( SingleComponent<ZoneLegionCupComponent>.Instance );

            Api.Zone.PostDists( 7012, new DData( "id", App.AppId ) );

            await ETTask.CompletedTask;
        }

        private async ETTask ReadyRegionServer()
        {
            if ( !App.AppType.Is( AppType.Region ) )
                return;

            // Region servers ready the area play service and area theme components; nothing remote
            // is awaited.
            PlayServiceSystem.Ready( SingleComponent<AreaPlayServiceComponent>.Instance );

            AreaThemeComponentSystem.Ready( SingleComponent<AreaThemeComponent>.Instance );

            await ETTask.CompletedTask;
        }
    }
}
