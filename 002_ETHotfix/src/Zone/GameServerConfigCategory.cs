using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A game server (dist) of the cluster settings, as the zone addresses it: Id is its AppId,
    /// InnerIPPort its inner address ("ip:port").
    /// </summary>
    public class GameServerConfig
    {
        public int Id;

        public int DistId;

        public string Name;

        public string InnerIPPort;

        /// <summary>
        /// Its entry of the cluster settings.
        /// </summary>
        public ServerConfig Server;
    }

    /// <summary>
    /// The game servers of the cluster settings (Data/Cluster/Cluster.json), read from App.Config
    /// at each call, so a reload of the settings shows at once.
    /// </summary>
    public class GameServerConfigCategory
    {
        public static GameServerConfigCategory Instance { get; } = new GameServerConfigCategory();

        public IEnumerable<GameServerConfig> GetAll()
        {
            foreach (ServerConfig server in App.Config.Servers)
            {
                if (server.AppType.Is(AppType.Game))
                    yield return new GameServerConfig { Id = server.AppId, DistId = server.DistId, Name = server.Name, InnerIPPort = server.InnerAddress, Server = server };
            }
        }

        /// <summary>
        /// The game server of the AppId; null when the settings hold none.
        /// </summary>
        public GameServerConfig Get(int appId)
        {
            foreach (GameServerConfig config in GetAll())
                if (config.Id == appId)
                    return config;
            return null;
        }

        /// <summary>
        /// The game server of the dist; null when the settings hold none.
        /// </summary>
        public GameServerConfig GetDist(int distId)
        {
            foreach (GameServerConfig config in GetAll())
                if (config.DistId == distId)
                    return config;
            return null;
        }
    }
}
