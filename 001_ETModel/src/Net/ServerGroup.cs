using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// The servers one role reaches: every server of the cluster settings, by role.
    /// </summary>
    public class ServerGroup
    {
        private readonly List<ServerConfig> m_Servers;

        public ServerGroup(List<ServerConfig> servers)
        {
            m_Servers = servers;
        }

        public IEnumerable<ServerConfig> AsEnumerable() => m_Servers;

        public IEnumerable<ServerConfig> GetServers(AppType appType)
        {
            foreach (ServerConfig server in m_Servers)
                if (server.AppType.Is(appType))
                    yield return server;
        }

        /// <summary>
        /// The game servers (dists).
        /// </summary>
        public IEnumerable<ServerConfig> EnumerateDists() => GetServers(AppType.Game);
    }
}
