/*
 * Shuts the process down when the application unload event fires, tearing down each server role's
 * components and the debug service last. Run calls one helper per role in a fixed order that
 * differs from the init order. Each helper returns at once unless App.AppType.Is matches its role.
 * Every Unload is awaited before the next begins. Components are taken from
 * SingleComponent<T>.Instance, or from LadderComponent.Instance for the ladder. Database teardown
 * depends on the role: the game role unloads Mongo.DBProxy, the charge and manager roles unload
 * Mongo.DBProxy and then Mongo.Client, and the Mongo role unloads Mongo.Client only. Battle,
 * Proxy, APIServer and Center have nothing to release.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [AsyncEvent()]
    public class App_Unload : AAsyncEvent<AsyncEvent.AppUnload>
    {
        /// <summary>
        /// Game, region and cross roles are unloaded before the logic, login and infrastructure
        /// roles. Every helper is called even when its role does not apply.
        /// </summary>
        protected override async ETTask Run(AsyncEvent.AppUnload arg)
        {
            await UnloadGameServer();
            await UnloadRegionServer();
            await UnloadCrossServer();
            await UnloadLogicServer();
            await UnloadLoginServer();
            await UnloadBattleServer();
            await UnloadProxyServer();
            await UnloadChargeServer();
            await UnloadAccountServer();
            await UnloadDistServer();
            await UnloadCenterServer();
            await UnloadMongoServer();
            await UnloadManagerServer();

            // The debug service is unloaded after every role, the reverse of init, where it is set
            // up before them.
            await UnloadService();
        }

        private async ETTask UnloadService()
        {
            await DebugComponentSystem.Unload(SingleComponent<DebugComponent>.Instance);
        }

        private async ETTask UnloadLogicServer()
        {
            if (App.AppType.Is(AppType.GameLogic))
            {
                await GameplaySystem.Unload(SingleComponent<GameplayComponent>.Instance);
                await MessageTrackerSystem.Unload(SingleComponent<MessageTrackerComponent>.Instance);
            }
        }

        private async ETTask UnloadGameServer()
        {
            if (!App.AppType.Is(AppType.Game))
                return;
            
            // The ladder is reached through LadderComponent.Instance, not
            // SingleComponent<LadderComponent>.Instance as the others are.
            await LadderComponentSystem.Unload(LadderComponent.Instance);
            await LegionWarComponentSystem.Unload(SingleComponent<LegionWarComponent>.Instance);
            await PlayerSessionComponentSystem.Unload(SingleComponent<PlayerSessionComponent>.Instance, null);
            await PlayerComponentSystem.Unload(SingleComponent<PlayerComponent>.Instance);
            await LegionSystem.Unload(SingleComponent<LegionComponent>.Instance);
            await NameComponentSystem.Unload(SingleComponent<NameComponent>.Instance);
            await ServerAchieveSystem.Unload(SingleComponent<ServerAchieveComponent>.Instance);
            await ThemeComponentSystem.Unload(SingleComponent<ThemeComponent>.Instance);
            await BattleRecordSystem.Unload(SingleComponent<BattleRecordComponent>.Instance);
            await ChatComponentSystem.Unload(SingleComponent<ChatComponent>.Instance);
            await BulletChatComponentSystem.Unload(SingleComponent<BulletChatComponent>.Instance);
            await CastlePeakSystem.Unload(SingleComponent<CastlePeakComponent>.Instance);
            await RedPacketComponentSystem.Unload(SingleComponent<RedPacketComponent>.Instance);
            await WildRoarComponentSystem.Unload(SingleComponent<WildRoarComponent>.Instance);
            // The game world is unloaded last among game components, the reverse of init, where it
            // is set up first.
            await GameWorldSystem.Unload(SingleComponent<GameWorldComponent>.Instance);

            // DA, TA and HA are unloaded only after every game component above has finished
            // unloading.
            await DA.Unload(SingleComponent<DataPlatformComponent>.Instance);
            await TA.Unload(SingleComponent<ThinkingDataComponent>.Instance);
            await HA.Unload(SingleComponent<HiveDataComponent>.Instance);

            // In the game role the DB proxy goes last, after every component and the DA, TA and HA
            // unloads have been awaited.
            await Mongo.DBProxy.Unload();
        }
        
        private async ETTask UnloadCrossServer()
        {
            if (!App.AppType.Is(AppType.GameZone))
                return;

            await ZoneThemeComponentSystem.Unload(SingleComponent<ZoneThemeComponent>.Instance);
            await ZoneDanComponentSystem.Unload(SingleComponent<ZoneDanComponent>.Instance);
            await ZoneDestinyArenaComponentSystem.Unload(SingleComponent<ZoneDestinyArenaComponent>.Instance);
            await ZoneDestinyArenaCupComponentSystem.Unload(SingleComponent<ZoneDestinyArenaCupComponent>.Instance);
            await ZoneLegionWarComponentSystem.Unload(SingleComponent<ZoneLegionWarComponent>.Instance);
            await ZoneGodRegionComponentSystem.Unload(SingleComponent<ZoneGodRegionComponent>.Instance);
            await ZoneRedPacketComponentSystem.Unload(SingleComponent<ZoneRedPacketComponent>.Instance);
            await ZoneDiceMapMatchComponentSystem.Unload(SingleComponent<ZoneDiceMapMatchComponent>.Instance);
            await ZoneWildRoarComponentSystem.Unload(SingleComponent<ZoneWildRoarComponent>.Instance);
            // The zone world is unloaded last among zone components, the reverse of init, where it
            // is set up first.
            await ZoneWorldSystem.Unload(SingleComponent<ZoneWorldComponent>.Instance);
        }

        private async ETTask UnloadRegionServer()
        {
            if (!App.AppType.Is(AppType.GameArea))
                return;

            await PlayServiceSystem.Unload(SingleComponent<AreaPlayServiceComponent>.Instance);
        }

        private async ETTask UnloadBattleServer()
        {
            if (!App.AppType.Is(AppType.Battle))
                return;

            // The Battle role has no component to release; awaiting a completed task keeps the
            // helper's async shape.
            await ETTask.CompletedTask;
        }

        private async ETTask UnloadLoginServer()
        {
            if (!App.AppType.Is(AppType.Login))
                return;

            await LoginServerComponentSystem.Unload(SingleComponent<LoginServerComponent>.Instance);
        }

        private async ETTask UnloadChargeServer()
        {
            if (!App.AppType.Is(AppType.ChargeServer))
                return;

            // The proxy is unloaded before the client it sits on; the manager role uses the same
            // order.
            await Mongo.DBProxy.Unload();
            await DBComponentSystem.Unload(Mongo.Client);
        }

        private async ETTask UnloadProxyServer()
        {
            if (!App.AppType.Is(AppType.Proxy))
                return;

            // The Proxy role has no component to release.
            await ETTask.CompletedTask;
        }
        
        private async ETTask UnloadDistServer()
        {
            if (!App.AppType.Is(AppType.APIServer))
                return;

            // The APIServer role has no component to release.
            await ETTask.CompletedTask;
        }

        private async ETTask UnloadAccountServer()
        {
            if (!App.AppType.Is(AppType.AccountServer))
                return;

            await AccountUserComponentSystem.Unload(SingleComponent<AccountUserComponent>.Instance);
        }

        private async ETTask UnloadCenterServer()
        {
            if (!App.AppType.Is(AppType.Center))
                return;

            // The Center role has no component to release.
            await ETTask.CompletedTask;
        }

        private async ETTask UnloadMongoServer()
        {
            if (!App.AppType.Is(AppType.Mongo))
                return;

            // The Mongo role only closes the client; it does not unload Mongo.DBProxy.
            await DBComponentSystem.Unload(Mongo.Client);
        }
        
        private async ETTask UnloadManagerServer()
        {
            if (!App.AppType.Is(AppType.GMTool))
                return;

            // The manager role unloads its components first, then the database proxy and client.
            await ManagerServerSystem.Unload(SingleComponent<ManagerServerComponent>.Instance);
            await WordFilterSystem.Unload(SingleComponent<WordFilterComponent>.Instance);
            await WhiteListSystem.Unload(SingleComponent<WhiteListComponent>.Instance);
            await WebAdminSystem.Unload(SingleComponent<WebAdminComponent>.Instance);

            await Mongo.DBProxy.Unload();
            await DBComponentSystem.Unload(Mongo.Client);
        }
    }
}
