using System.Linq;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// What the other processes hear of this process's state (ServerStateComponent keeps it).
    /// </summary>
    public static partial class ServerStateComponentSystem
    {
        /// <summary>
        /// Tells the manager the new state (1001 MSG_A2M_REPORT_STATE).
        /// </summary>
        public static void NotifyState(this ServerStateComponent self, ServerState state)
        {
            Log.Event($"服务器状态: {state}");
            InnerCommand.Post(AppType.Manager, 1001, new DData("id", App.AppId, "state", (int)state));
        }

        /// <summary>
        /// Sends the zones this game server's open time (9027 MSG_G2CS_SYNC_OPEN_TIME).
        /// </summary>
        public static void SyncOpenTime(this ServerStateComponent self)
        {
            long openTime = (GameWorld.I as World)?.Game.OpenTime ?? 0;
            InnerCommand.Post(App.Config.Servers.Where(s => s.AppType.Is(AppType.GameZone)), 9027, new DData("dist", App.DistId, "time", openTime));
        }
    }
}
