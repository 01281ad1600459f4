using System.Linq;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The debug (GM) component every role holds; the start adds it to Game.Scene. App_Init runs
    /// its Init first and App_Unload its Unload last. Its system sends GM commands (IGMCommand, by
    /// class name) to the other roles: the zone (101), an area service (104), the dists (102).
    /// </summary>
    public partial class DebugComponent : SingleComponent<DebugComponent>
    {
    }

    public static partial class DebugComponentSystem
    {
        public static async ETTask Init(this DebugComponent self)
        {
            Log.Info($"DebugComponent Init {App.AppType}");
            await ETTask.CompletedTask;
        }

        public static async ETTask Unload(this DebugComponent self)
        {
            Log.Info($"DebugComponent Unload {App.AppType}");
            await ETTask.CompletedTask;
        }

        /// <summary>
        /// The zone runs the command's ProcessZone (101 CMD_G2CS_GM_COMMAND); its reply.
        /// </summary>
        public static ETTask<DData> SendZone(this DebugComponent self, string cmd, DData args)
        {
            return InnerCommand.Send(AppType.GameZone, 101, new DData("cmd", cmd, "args", args));
        }

        /// <summary>
        /// The GameArea process of the play service (Data/Cluster/PlayService.json) runs the
        /// command's ProcessArea for it (104 CMD_G2AS_GM_COMMAND); its reply.
        /// </summary>
        public static ETTask<DData> SendArea(this DebugComponent self, int service, string cmd, DData args)
        {
            DData data = new DData("service", service, "cmd", cmd, "args", args);
            PlayServiceConfig config = null;
            SingleComponent<PlayServiceComponent>.Instance?.Configs.TryGetValue(service, out config);
            ServerConfig area = App.Config.Servers.FirstOrDefault(s => s.AppType.Is(AppType.GameArea) && s.AppId == (config?.AppId ?? s.AppId));
            if (area?.InnerEndPoint == null)
                return InnerCommand.Send(AppType.GameArea, 104, data);
            return InnerCommand.Send(area.InnerEndPoint, 104, data);
        }

        /// <summary>
        /// Every game server (dist) runs the command's ProcessDist (102 MSG_CS2G_GM_COMMAND).
        /// </summary>
        public static void PostZoneDists(this DebugComponent self, string cmd, DData args)
        {
            InnerCommand.Post(App.Config.Servers.Where(s => s.AppType.Is(AppType.Game)), 102, new DData("cmd", cmd, "args", args));
        }

        /// <summary>
        /// Every player online on this game server runs the command's player part (Handle); an
        /// unknown command is logged.
        /// </summary>
        public static void Broadcast(this DebugComponent self, string cmd, DData args)
        {
            IGMCommand command = IGMCommand.Get(cmd);
            if (command == null)
            {
                Log.Warning($"GM command not found: {cmd}");
                return;
            }
            foreach (Player player in SingleComponent<PlayerComponent>.Instance.Players.Values.ToList())
            {
                if (player.IsLogined)
                    command.Handle(player, args).Coroutine();
            }
        }
    }
}
