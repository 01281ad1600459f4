/*
 * Builds each process's component set from a fixed role table. AddTo walks List in order and keeps
 * the entries whose role mask shares a bit with the process's AppType. It resolves each type name
 * through FindType over the event system's assemblies and adds that component to the scene unless
 * the scene already holds one of that type. Components are therefore created and awoken in the
 * order of List, so an earlier entry exists before a later one's Awake runs. A name that resolves
 * in no assembly stops the start with an exception instead of leaving the process with part of its
 * role.
 */
using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// The components the start adds to Game.Scene before AsyncEvent.AppInit, in this order, for
    /// the processes whose AppType shares a role with the entry. Types are named so that the start
    /// finds the ones ETHotfix holds in the loaded ETHotfix.dll.
    /// </summary>
    public static class AppComponents
    {
        /// <summary>
        /// Each entry pairs a role mask with a full type name, namespace included, because lookup
        /// by name in an assembly needs it. A type may appear more than once with different masks,
        /// as RedisComponent does, and AddTo adds it only the first time.
        /// </summary>
        public static readonly List<(AppType Roles, string TypeName)> List = new List<(AppType, string)>
        {
            (AppType.All, "ETModel.TimerComponent"),
            (AppType.All, "ETHotfix.ConfigComponent"),
            (AppType.All, "ETHotfix.InformationComponent"),
            (AppType.Game | AppType.GameZone | AppType.GameLogic | AppType.Login, "ETModel.RedisComponent"),
            (AppType.Server, "ETModel.MessageDispatcherComponent"),
            (AppType.Server, "ETModel.NetInnerComponent"),
            (AppType.Server, "ETModel.NetOuterComponent"),
            (AppType.Server, "ETModel.HttpComponent"),
            (AppType.Manager | AppType.ChargeServer | AppType.Game | AppType.GameZone | AppType.Mongo, "ETModel.DBComponent"),
            (AppType.Manager | AppType.ChargeServer | AppType.Game, "ETModel.DBProxyComponent"),
            (AppType.Manager | AppType.Game, "ETHotfix.WordFilterComponent"),
            (AppType.AccountServer | AppType.Center, "ETModel.RedisComponent"),
            (AppType.AccountServer, "ETHotfix.AccountServerComponent"),
            (AppType.AccountServer, "ETHotfix.AccountUserComponent"),
            (AppType.ChargeServer, "ETHotfix.ChargeServerComponent"),
            (AppType.Center, "ETHotfix.DataCenterServerComponent"),
            (AppType.Center, "ETHotfix.GiftCodeComponent"),
            (AppType.All, "ETModel.ConsoleComponent"),
            (AppType.Game, "ETHotfix.PlayerComponent"),
            (AppType.Game, "ETHotfix.PlayerSessionComponent"),
            (AppType.All, "ETHotfix.ServerStateComponent"),
            (AppType.Game, "ETHotfix.BattleRecordComponent"),
            (AppType.Cacher, "ETHotfix.BattleServerTestComponent"),
            (AppType.Game, "ETHotfix.MailComponent"),
            (AppType.Game, "ETHotfix.LogRecordComponent"),
            (AppType.Game, "ETModel.ShopComponent"),
            (AppType.Game, "ETHotfix.DailyBossComponent"),
            (AppType.Game, "ETModel.ThemeComponent"),
            (AppType.Game, "ETHotfix.ChargeComponent"),
            (AppType.All, "ETHotfix.DebugComponent"),
            (AppType.Game, "ETHotfix.GameWorldComponent"),
            (AppType.Game | AppType.Login | AppType.APIServer, "ETHotfix.VersionComponent"),
            (AppType.GameLogic, "ETHotfix.GameplayComponent"),
            (AppType.GameLogic, "ETHotfix.MessageTrackerComponent"),
            (AppType.Game, "ETHotfix.ActivityComponent"),
            (AppType.Game, "ETHotfix.NameComponent"),
            (AppType.Game, "ETHotfix.LegionComponent"),
            (AppType.Game, "ETHotfix.FigureComponent"),
            (AppType.Game, "ETHotfix.ServerAchieveComponent"),
            (AppType.Game, "ETHotfix.MatchTeamComponent"),
            (AppType.Game, "ETHotfix.BattleLogDataComponent"),
            (AppType.Game, "ETHotfix.ChatComponent"),
            (AppType.Game, "ETHotfix.BulletChatComponent"),
            (AppType.Game, "ETHotfix.PlayServiceComponent"),
            (AppType.Game, "ETHotfix.LadderComponent"),
            (AppType.Game, "ETHotfix.LegionWarComponent"),
            (AppType.Game, "ETHotfix.CastlePeakComponent"),
            (AppType.Game, "ETHotfix.RedPacketComponent"),
            (AppType.Game, "ETHotfix.WildRoarComponent"),
            (AppType.Game, "ETHotfix.DataPlatformComponent"),
            (AppType.Game, "ETModel.GiftPackComponent"),
            (AppType.Game, "ETHotfix.ThinkingDataComponent"),
            (AppType.Game, "ETHotfix.HiveDataComponent"),
            (AppType.GameArea, "ETHotfix.AreaPlayServiceComponent"),
            (AppType.GameArea, "ETHotfix.AreaThemeComponent"),
            (AppType.Login, "ETHotfix.LoginServerComponent"),
            (AppType.Manager, "ETHotfix.ManagerServerComponent"),
            (AppType.Manager, "ETHotfix.WebAdminComponent"),
            (AppType.Manager | AppType.Login | AppType.APIServer, "ETHotfix.WhiteListComponent"),
            (AppType.Manager | AppType.Game | AppType.APIServer, "ETHotfix.DistAliasComponent"),
            (AppType.Game, "ETHotfix.DestinyArenaCupMatchComponent"),
            (AppType.Game, "ETHotfix.LegionCupMatchComponent"),
            (AppType.GameZone, "ETHotfix.ZoneWorldComponent"),
            (AppType.GameZone, "ETHotfix.ZoneThemeComponent"),
            (AppType.GameZone, "ETHotfix.ZoneDanComponent"),
            (AppType.GameZone, "ETHotfix.ZoneCupComponent"),
            (AppType.GameZone, "ETHotfix.ZoneDestinyArenaComponent"),
            (AppType.GameZone, "ETHotfix.ZoneDestinyArenaCupComponent"),
            (AppType.GameZone, "ETHotfix.ZoneLegionWarComponent"),
            (AppType.GameZone, "ETHotfix.ZoneGodRegionComponent"),
            (AppType.GameZone, "ETHotfix.ZoneRedPacketComponent"),
            (AppType.GameZone, "ETHotfix.ZoneDiceMapMatchComponent"),
            (AppType.GameZone, "ETHotfix.ZoneWildRoarComponent"),
            (AppType.GameZone, "ETHotfix.ZoneDailyBossComponent"),
            (AppType.GameZone, "ETHotfix.CrossServerComponent"),
            (AppType.GameZone, "ETHotfix.ZoneLegionCupComponent"),
        };

        /// <summary>
        /// appType is the mask of the process being started and may hold several roles at once.
        /// </summary>
        public static void AddTo(Scene scene, AppType appType)
        {
            foreach ((AppType roles, string typeName) in List)
            {
                // Is tests for any shared bit, so an All or Server entry matches every server
                // role, and a process with several roles gets the union of their entries. Example:
                // Game | AccountServer matches the first RedisComponent entry through Game, then
                // skips the second because the scene already holds it.
                if (!roles.Is(appType))
                    continue;
                Type type = FindType(typeName);
                // A misspelled or missing name fails the whole start here instead of being
                // skipped.
                if (type == null)
                    throw new Exception($"component type not found: {typeName}");
                // Without this check, the second matching entry for the same type would make
                // AddChild throw its already-exist exception.
                if (scene.GetComponent(type) == null)
                    scene.AddComponent(type);
            }
        }

        /// <summary>
        /// Returns the first match in the order GetAssemblies yields the assemblies, or null when
        /// no assembly defines the name.
        /// </summary>
        private static Type FindType(string typeName)
        {
            foreach (System.Reflection.Assembly assembly in Game.EventSystem.GetAssemblies())
            {
                // Assembly.GetType(string) returns null for an unknown name rather than throwing,
                // so the loop can go on to the next assembly.
                Type type = assembly.GetType(typeName);
                if (type != null)
                    return type;
            }
            return null;
        }
    }
}
