using System.Net;

namespace ETModel
{
    /// <summary>
    /// One server process of the cluster settings (Data/Cluster/Cluster.json): its roles, ids and
    /// addresses. InnerAddress ("ip:port") takes other servers' inner commands, OuterAddress
    /// ("ip:port") the game's clients, HttpAddress ("http://ip:port/") the HTTP routes.
    /// </summary>
    public class ServerConfig
    {
        public int AppId { get; set; } = 1;

        public AppType AppType { get; set; }

        public int DistId { get; set; }

        public string Name { get; set; }

        public string InnerAddress { get; set; }

        public string OuterAddress { get; set; }

        public string HttpAddress { get; set; }

        public IPEndPoint InnerEndPoint => string.IsNullOrEmpty(InnerAddress) ? null : IPEndPoint.Parse(InnerAddress);

        public IPEndPoint OuterEndPoint => string.IsNullOrEmpty(OuterAddress) ? null : IPEndPoint.Parse(OuterAddress);

        public override string ToString() => $"{AppType}:{AppId}({InnerAddress})";
    }
}
