using System;

namespace ETModel
{
    /// <summary>
    /// The roles of a server process and the tags of config tables. One process may hold several
    /// roles. Names the code spells two ways stand for one role and share a bit: GMTool/Manager/GM,
    /// ChargeServer/Charge, GameZone/Cross, GameArea/Region, APIServer/Dist. Server (= AllServer)
    /// holds every server role, Share every role and client kind, All every bit; bit 31 is
    /// ClientH, so masks with it are negative.
    /// </summary>
    [Flags]
    public enum AppType : int
    {
        None = 0,
        Manager = 1 << 0,
        GMTool = Manager,
        GM = Manager,
        Login = 1 << 1,
        Game = 1 << 2,
        GameZone = 1 << 3,
        Cross = GameZone,
        GameArea = 1 << 4,
        Region = GameArea,
        ChargeServer = 1 << 5,
        Charge = ChargeServer,
        GameLogic = 1 << 6,
        Battle = 1 << 7,
        Cacher = 1 << 8,
        Watcher = 1 << 9,
        IDGenner = 1 << 10,
        APIServer = 1 << 11,
        Dist = APIServer,
        AccountServer = 1 << 12,
        Center = 1 << 13,
        Mongo = 1 << 14,
        Proxy = 1 << 15,
        Gate = 1 << 16,
        Rank = 1 << 17,
        Dispatcher = 1 << 18,
        ManagerWeb = 1 << 19,
        AILogin = 1 << 20,
        Robot = 1 << 21,
        Script = 1 << 22,
        Audit = 1 << 23,
        Stress = 1 << 24,
        Benchmark = 1 << 25,
        ToolsOnline = 1 << 26,
        Cluster = 1 << 27,
        ExcelExporter = 1 << 28,
        Client = 1 << 29,
        ClientM = 1 << 30,
        ClientH = 1 << 31,

        Server = (1 << 20) - 1,
        AllServer = Server,
        Share = Server | Client | ClientM | ClientH,
        All = -1,
    }

    public static class AppTypeHelper
    {
        /// <summary>
        /// True when the two masks share a role.
        /// </summary>
        public static bool Is(this AppType self, AppType other)
        {
            return (self & other) != 0;
        }
    }
}
