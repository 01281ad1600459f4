using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 版本组件: the versions of Data/Cluster/Version (Config), read again at each reload
    /// (VersionComponentSystem). Each key of the file fills the member of its name; Wx* are the
    /// versions of client type 2; Full* map a check id to its own version; TestIps are the
    /// addresses IsTesting holds for.
    /// </summary>
    public class VersionComponent : SingleComponent<VersionComponent>
    {
        public DData Config;

        public VersionInfo ClientVersion;
        public VersionInfo WxClientVersion;
        public VersionInfo ServerVersion;
        public VersionInfo WxServerVersion;
        public VersionInfo TestVersion;
        public VersionInfo ReviewVersion;
        public VersionInfo WxReviewVersion;

        public string PackageVerssion;
        public string WxPackageVerssion;
        public DData FullPackageVersion;
        public DData FullReviewVersion;

        public string ReviewServer;
        public string WxReviewServer;
        public string TestServer;

        public bool IsTesting;
        public HashSet<string> TestIps = new HashSet<string>();

        public void Parse()
        {
            ClientVersion = new VersionInfo(Config.QueryString("ClientVersion"));
            WxClientVersion = new VersionInfo(Config.QueryString("WxClientVersion"));
            ServerVersion = new VersionInfo(Config.QueryString("ServerVersion"));
            WxServerVersion = new VersionInfo(Config.QueryString("WxServerVersion"));
            TestVersion = new VersionInfo(Config.QueryString("TestVersion"));
            ReviewVersion = new VersionInfo(Config.QueryString("ReviewVersion"));
            WxReviewVersion = new VersionInfo(Config.QueryString("WxReviewVersion"));
            PackageVerssion = Config.QueryString("PackageVersion");
            WxPackageVerssion = Config.QueryString("WxPackageVersion");
            FullPackageVersion = Config.QueryData("FullPackageVersion");
            FullReviewVersion = Config.QueryData("FullReviewVersion");
            ReviewServer = Config.QueryString("ReviewServer");
            WxReviewServer = Config.QueryString("WxReviewServer");
            TestServer = Config.QueryString("TestServer");
            IsTesting = Config.QueryBoolean("IsTesting");
            TestIps = new HashSet<string>(Config.QueryStringList("TestIps") ?? new List<string>());
        }

        public bool IsIpForTest(string ip)
        {
            return ip != null && TestIps.Contains(ip);
        }
    }
}
