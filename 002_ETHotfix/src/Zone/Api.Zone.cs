using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static partial class Api
    {
        /// <summary>
        /// The calls between the game servers (dists) and the zone (the GameZone servers of the
        /// cluster settings). One zone serves every season version, so SendZone goes to the
        /// default zone (the first of the settings).
        /// </summary>
        public static class Zone
        {
            /// <summary>
            /// True in a process that holds the zone role.
            /// </summary>
            public static bool IsWorking()
            {
                return App.AppType.Is(AppType.GameZone);
            }

            public static IEnumerable<ServerConfig> GetZones()
            {
                foreach (ServerConfig server in App.Config.Servers)
                    if (server.AppType.Is(AppType.GameZone))
                        yield return server;
            }

            public static void PostZones(ushort msgId, DData args)
            {
                InnerCommand.Post(GetZones(), msgId, args);
            }

            public static ETTask<DData> SendZone(long version, ushort msgId, DData args)
            {
                return SendDefaultZone(msgId, args);
            }

            public static ETTask<DData> SendDefaultZone(ushort msgId, DData args)
            {
                return InnerCommand.Send(AppType.GameZone, msgId, args);
            }

            public static ETTask PostDefaultZone(ushort msgId, DData args)
            {
                InnerCommand.Post(AppType.GameZone, msgId, args);
                return ETTask.CompletedTask;
            }

            /// <summary>
            /// To every game server.
            /// </summary>
            public static void PostDists(ushort msgId, DData args)
            {
                InnerCommand.Post(App.Config.LoginServer.EnumerateDists(), msgId, args);
            }

            /// <summary>
            /// To the game server of the dist; nothing when the settings hold none.
            /// </summary>
            public static void PostDist(int dist, ushort msgId, DData args)
            {
                GameServerConfig config = GameServerConfigCategory.Instance.GetDist(dist);
                if (config == null)
                {
                    Log.Warning($"inner message {msgId}: no dist {dist}");
                    return;
                }
                InnerCommand.Post(new[] { config.Server }, msgId, args);
            }

            /// <summary>
            /// To the game server that made the role (the AppId in its guid); null when the
            /// settings hold none.
            /// </summary>
            public static ETTask<DData> SendRole(string role, ushort msgId, DData args)
            {
                return SendApp(RadixHelper.AppId(role), msgId, args);
            }

            /// <summary>
            /// To the game server of the AppId; null when the settings hold none.
            /// </summary>
            public static async ETTask<DData> SendApp(int appId, ushort msgId, DData args)
            {
                GameServerConfig config = GameServerConfigCategory.Instance.Get(appId);
                if (config == null)
                {
                    Log.Warning($"inner command {msgId}: no game server {appId}");
                    return null;
                }
                return await InnerCommand.Send(config.InnerIPPort, msgId, args);
            }

            /// <summary>
            /// One way to the game server of the AppId; nothing when the settings hold none.
            /// </summary>
            public static void PostApp(int appId, ushort msgId, DData args)
            {
                GameServerConfig config = GameServerConfigCategory.Instance.Get(appId);
                if (config == null)
                {
                    Log.Warning($"inner message {msgId}: no game server {appId}");
                    return;
                }
                InnerCommand.Post(new[] { config.Server }, msgId, args);
            }
        }
    }
}
