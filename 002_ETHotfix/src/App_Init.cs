/*
 * Runs every server-role setup step for the process when the application init event fires,
 * reporting progress at fixed points around that work. Run first sets up the debug service, which
 * has no role check, and then calls one helper per role. Each helper tests App.AppType.Is for its
 * own role and returns without doing anything otherwise. Every Init call is awaited before the
 * next begins, so a component can rely on every component set up earlier in the sequence. Once all
 * helpers are done, Run reports 0.8, publishes AppReady, logs the server time and finally
 * publishes AppStart.
 */
using ETModel;

namespace ETHotfix
{
    [AsyncEvent()]
    public class App_Init : AAsyncEvent<AsyncEvent.AppInit>
    {
        /// <summary>
        /// Role helpers run in a fixed order (manager, charge, login, region, cross, game, logic).
        /// Reordering them changes which components already exist when a later one starts.
        /// </summary>
        protected override async ETTask Run(AsyncEvent.AppInit arg)
        {
            // Progress stays at 0.35 for the whole role setup; the next report, 0.8, is made only
            // after every helper has returned.
            arg.Report.Report(0.35, "InitEvent");

            // The debug component is set up before any role helper, so it is available to every
            // role's Init.
            await InitService();
            await InitManagerServer(arg);
            await InitChargeServer(arg);
            await InitLoginServer(arg);
            await InitRegionServer(arg);
            await InitCrossServer(arg);
            await InitGameServer(arg);
            await InitLogicServer(arg);

            arg.Report.Report(0.8, "Inited");

            // AppReady is published only after all role setup has completed. AppStart follows the
            // log lines, so AppStart handlers run only after the AppReady publish has been
            // awaited.
            await AsyncEvent.AppReady.Publish(arg.Report);

            Log.EventRed("****** 当前服务器时间为 " + DateMgr.Game.NowStdFormat + " ******");
            Log.Event("********* 服务器初始化完毕 *********");

            await AsyncEvent.AppStart.Publish(arg.Report);
        }


        private async ETTask InitService()
        {
            // The debug component is taken from SingleComponent<T>.Instance, unlike the game and
            // cross roles, which fetch theirs from Game.Scene.
            await DebugComponentSystem.Init(SingleComponent<DebugComponent>.Instance);
        }

        private async ETTask InitLogicServer(AsyncEvent.AppInit arg)
        {
            // Uses a positive check rather than an early return; the effect is the same, and
            // non-logic processes skip both Inits.
            if (App.AppType.Is(AppType.GameLogic))
            {
                await GameplaySystem.Init(SingleComponent<GameplayComponent>.Instance);
                await MessageTrackerSystem.Init(SingleComponent<MessageTrackerComponent>.Instance);
            }
        }

        private async ETTask InitGameServer(AsyncEvent.AppInit arg)
        {
            if (!App.AppType.Is(AppType.Game))
                return;

            // The game world is set up first; every other game-role component is set up after it
            // has finished.
            await GameWorldSystem.Init(Game.Scene.GetComponent<GameWorldComponent>());
            await ActivityComponentSystem.Init(Game.Scene.GetComponent<ActivityComponent>());
            await ThemeComponentSystem.Init(Game.Scene.GetComponent<ThemeComponent>());
            await NameComponentSystem.Init(Game.Scene.GetComponent<NameComponent>());
            await LegionSystem.Init(Game.Scene.GetComponent<LegionComponent>());
            await ServerAchieveSystem.Init(Game.Scene.GetComponent<ServerAchieveComponent>());
            await MathTeamSystem.Init(Game.Scene.GetComponent<MatchTeamComponent>());
            await BattleLogDataSystem.Init(Game.Scene.GetComponent<BattleLogDataComponent>());
            await BattleRecordSystem.Init(Game.Scene.GetComponent<BattleRecordComponent>());
            await ChatComponentSystem.Init(Game.Scene.GetComponent<ChatComponent>());
            await BulletChatComponentSystem.Init(Game.Scene.GetComponent<BulletChatComponent>());
            // The same PlayServiceSystem.Init is also used by the region role, there with
            // AreaPlayServiceComponent.
            await PlayServiceSystem.Init(Game.Scene.GetComponent<PlayServiceComponent>());
            await LadderComponentSystem.Init(Game.Scene.GetComponent<LadderComponent>());
            await LegionWarComponentSystem.Init(Game.Scene.GetComponent<LegionWarComponent>());
            await CastlePeakSystem.Init(Game.Scene.GetComponent<CastlePeakComponent>());
            await RedPacketComponentSystem.Init(Game.Scene.GetComponent<RedPacketComponent>());
            await WildRoarComponentSystem.Init(Game.Scene.GetComponent<WildRoarComponent>());
        }

        private async ETTask InitCrossServer(AsyncEvent.AppInit arg)
        {
            if (!App.AppType.Is(AppType.GameZone))
                return;

            await ZoneWorldSystem.Init(Game.Scene.GetComponent<ZoneWorldComponent>());
            await ZoneThemeComponentSystem.Init(Game.Scene.GetComponent<ZoneThemeComponent>());
            await ZoneDanComponentSystem.Init(Game.Scene.GetComponent<ZoneDanComponent>());
            await ZoneCupComponentSystem.Init(Game.Scene.GetComponent<ZoneCupComponent>());
            await ZoneDestinyArenaComponentSystem.Init(Game.Scene.GetComponent<ZoneDestinyArenaComponent>());
            await ZoneDestinyArenaCupComponentSystem.Init(Game.Scene.GetComponent<ZoneDestinyArenaCupComponent>());
            await ZoneLegionWarComponentSystem.Init(Game.Scene.GetComponent<ZoneLegionWarComponent>());
            await ZoneLegionCupComponentSystem.Init(Game.Scene.GetComponent<ZoneLegionCupComponent>());
            await ZoneGodRegionComponentSystem.Init(Game.Scene.GetComponent<ZoneGodRegionComponent>());
            await ZoneRedPacketComponentSystem.Init(Game.Scene.GetComponent<ZoneRedPacketComponent>());
            await ZoneDiceMapMatchComponentSystem.Init(Game.Scene.GetComponent<ZoneDiceMapMatchComponent>());
            await ZoneWildRoarComponentSystem.Init(Game.Scene.GetComponent<ZoneWildRoarComponent>());
            await ZoneDailyBossComponentSystem.Init(Game.Scene.GetComponent<ZoneDailyBossComponent>());
        }

        private async ETTask InitRegionServer(AsyncEvent.AppInit arg)
        {
            if (!App.AppType.Is(AppType.GameArea))
                return;

            // The region role reuses the game role's PlayServiceSystem.Init, but passes the area
            // component.
            await PlayServiceSystem.Init(Game.Scene.GetComponent<AreaPlayServiceComponent>());
        }

        private async ETTask InitLoginServer(AsyncEvent.AppInit arg)
        {
            if (!App.AppType.Is(AppType.Login))
                return;

            await LoginServerComponentSystem.Init(Game.Scene.GetComponent<LoginServerComponent>());
        }

        private async ETTask InitManagerServer(AsyncEvent.AppInit arg)
        {
            if (!App.AppType.Is(AppType.GMTool))
                return;

            // Manager-role components come from SingleComponent<T>.Instance rather than
            // Game.Scene.
            await ManagerServerSystem.Init(SingleComponent<ManagerServerComponent>.Instance);
            await WordFilterSystem.Init(SingleComponent<WordFilterComponent>.Instance);
            await WhiteListSystem.Init(SingleComponent<WhiteListComponent>.Instance);
            await DistAliasSystem.Init(SingleComponent<DistAliasComponent>.Instance);
            await WebAdminSystem.Init(SingleComponent<WebAdminComponent>.Instance);
        }

        private async ETTask InitChargeServer(AsyncEvent.AppInit arg)
        {
            if (!App.AppType.Is(AppType.ChargeServer))
                return;

            // The charge role has a single component to set up.
            await ChargeServerComponentSystem.Init(SingleComponent<ChargeServerComponent>.Instance);
        }
    }
}
