using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace ETModel
{
    /// <summary>
    /// The cluster settings (Data/Cluster/Cluster.json): every server process with its roles and
    /// addresses, all on 127.0.0.1. A process owns the entries of its roles that carry its AppId.
    /// </summary>
    public class ClusterConfig
    {
        public List<ServerConfig> Servers { get; set; } = new List<ServerConfig>();

        [JsonIgnore]
        public ServerGroup ManagerServer { get; private set; }

        [JsonIgnore]
        public ServerGroup LoginServer { get; private set; }

        [JsonIgnore]
        public ServerConfig DistServer => Get(AppType.Dist);

        [JsonIgnore]
        public ServerConfig AccountServer => Get(AppType.AccountServer);

        public static ClusterConfig Load(string path)
        {
            ClusterConfig config = JsonConvert.DeserializeObject<ClusterConfig>(File.ReadAllText(path));
            config.ManagerServer = new ServerGroup(config.Servers);
            config.LoginServer = new ServerGroup(config.Servers);
            return config;
        }

        /// <summary>
        /// The first server of the role; null when the settings hold none.
        /// </summary>
        public ServerConfig Get(AppType appType)
        {
            foreach (ServerConfig server in Servers)
                if (server.AppType.Is(appType))
                    return server;
            return null;
        }

        /// <summary>
        /// The entries this process serves: those of its roles that carry its AppId.
        /// </summary>
        public IEnumerable<ServerConfig> GetOwn()
        {
            foreach (ServerConfig server in Servers)
                if (server.AppType.Is(App.AppType) && server.AppId == App.AppId)
                    yield return server;
        }
    }
}
