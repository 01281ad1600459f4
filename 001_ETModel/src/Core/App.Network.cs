using System.IO;
using System.Net;

namespace ETModel
{
    /// <summary>
    /// The cluster settings of this process and the sessions to the other roles.
    /// </summary>
    public static partial class App
    {
        private static ClusterConfig s_Config;

        /// <summary>
        /// The cluster settings, Data/Cluster/Cluster.json (read on first use and at each start).
        /// </summary>
        public static ClusterConfig Config => s_Config ??= ClusterConfig.Load(ClusterPath);

        public static string ClusterPath => Path.Combine(DataPath ?? Path.GetFullPath("Data"), "Cluster", "Cluster.json");

        public static void LoadConfig()
        {
            s_Config = ClusterConfig.Load(ClusterPath);
        }

        /// <summary>
        /// The session to the first server of the role in the cluster settings (connected on first
        /// use); null when the settings hold none or this process has no inner network.
        /// </summary>
        public static Session GetSession(AppType appType)
        {
            IPEndPoint address = Config.Get(appType)?.InnerEndPoint;
            if (address == null)
                return null;
            return Game.Scene.GetComponent<NetInnerComponent>()?.Get(address);
        }
    }
}
