/*
 * Loads version settings from the Cluster/Version config on awake and on reload. It answers
 * version queries separately for client type 2 and for all other client types: package and review
 * versions (with per-checkId overrides), review and test servers, login compatibility, and version
 * pushes broadcast to connected players.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class VersionComponentAwakeSystem : AwakeSystem<VersionComponent>
    {
		public override void Awake(VersionComponent self)
		{
			VersionComponentSystem.Awake(self);
		}
	}

	[ObjectSystem]
	public class VersionComponentLoadSystem : LoadSystem<VersionComponent>
	{
		public override void Load(VersionComponent self)
		{
			VersionComponentSystem.Load(self);
		}
	}

    public static class VersionComponentSystem
    {
        public static void Awake(this VersionComponent self)
        {
			Load(self);
        }

        public static void Load(this VersionComponent self)
        {
			self.Config = DData.RestoreJson(ConfigHelper.GetText("Cluster/Version"));
			self.Parse();
			Log.Info($"AppVersion loaded: {self.Config}");
			PrintDefine();
		}

		public static void PrintDefine()
		{
			Log.Event("服务端自定义宏: SERVER;ENABLE_DBLOG;ENABLE_DASYSTEM;LOCAL_DEVELOP;CHANNEL_JP;CULTURE_JP;TRACE;RELEASE");
		}

		public static VersionInfo GetClientVersion(this VersionComponent self, int client)
		{
			// Client type 2 gets its own version; any other value, including unknown types, falls
			// back to the default.
			if (client == 2)
				return self.WxClientVersion;
			return self.ClientVersion;
		}

		public static string GetPackageVerssion(this VersionComponent self, int client, int checkId)
		{
			// A positive checkId with a non-empty entry in FullPackageVersion overrides the
			// per-client value. For example, checkId 7 looks up key "7", and an empty result falls
			// through to the client-type choice.
			if (checkId > 0 && self.FullPackageVersion != null && self.FullPackageVersion.Count > 0)
			{
				string full = self.FullPackageVersion.QueryString($"{checkId}");
				if (!string.IsNullOrEmpty(full))
					return full;
			}
			if (client == 2)
				return self.WxPackageVerssion;
			return self.PackageVerssion;
		}

		public static bool GetIsPackage(this VersionComponent self, string localVersion, string remoteVersion)
		{
			// If either version string is missing, no package update is reported.
			if (string.IsNullOrEmpty(localVersion) || string.IsNullOrEmpty(remoteVersion))
				return false;
			VersionInfo local = new VersionInfo(localVersion);
			VersionInfo remote = new VersionInfo(remoteVersion);
			return local.CheckUpdate(remote);
		}

		public static VersionInfo GetTestVersion(this VersionComponent self)
		{
			return self.TestVersion;
		}

		public static VersionInfo GetReviewVersion(this VersionComponent self)
		{
			return self.ReviewVersion;
		}

		public static bool IsInReview(this VersionComponent self, string version, int client, int checkId)
		{
			if (string.IsNullOrEmpty(version))
				return false;
			// As with packages, a per-checkId review entry wins when one exists, and the version
			// must then match it exactly. Otherwise the client type picks which review version to
			// compare against.
			if (checkId > 0 && self.FullReviewVersion != null && self.FullReviewVersion.Count > 0)
			{
				string full = self.FullReviewVersion.QueryString($"{checkId}");
				if(!string.IsNullOrEmpty(full))
					return full == version;
			}
			if (client == 2)
				return self.WxReviewVersion.Version == version;
			return self.ReviewVersion.Version == version;
		}

		public static string GetReviewServer(this VersionComponent self, int client)
		{
			// A process that is itself in review always points clients at its own distribution
			// server.
			if (App.IsInReview)
				return App.Config.DistServer.HttpAddress;
			if (client == 2)
				return self.WxReviewServer;
			return self.ReviewServer;
		}

		public static string GetReviewAccountServer(this VersionComponent self)
		{
			string value = self.Config.QueryString("AccountServer");
			// Falls back to the configured account server's outer address, so the result is null
			// when neither value is set.
			if (string.IsNullOrEmpty(value))
			{
				value = App.Config.AccountServer?.OuterAddress;
			}
			return value;
		}

		public static string GetTestServer(this VersionComponent self)
		{
			return self.TestServer;
		}

		public static bool IsInTesting(this VersionComponent self, string ip)
		{
			// Both the global testing flag and the IP check must pass.
			return self.IsTesting && self.IsIpForTest(ip);
		}

		public static bool CheckLogin(this VersionComponent self, string clientVersion, int client)
		{
			VersionInfo server = null;
			if (client == 2)
				server = self.WxServerVersion;
			else
				server = self.ServerVersion;
			using VersionInfo versionInfo = VersionInfo.Create(clientVersion);
			return versionInfo.Verify(server);
		}

		public static void NotifyVersion(this VersionComponent self)
		{
			// Sends two pushes with message id 509. The first goes to players whose user client
			// type is not 2, and the second goes only to type 2. Each push carries the versions
			// for that client type, and players without a User receive neither.
			DData push = new DData(
				"client", self.ClientVersion.Version,
				"server", self.ServerVersion.Version,
				"push", self.Config.QueryString("PushVersion"));
			SingleComponent<PlayerComponent>.Instance.Broadcast(509, push,
				v => v.User != null && v.User.ClientType != 2);
			DData wxpush = new DData(
				"client", self.WxClientVersion.Version,
				"server", self.WxServerVersion.Version,
				"push", self.Config.QueryString("WxPushVersion"));
			SingleComponent<PlayerComponent>.Instance.Broadcast(509, wxpush,
				v => v.User != null && v.User.ClientType == 2);
		}
	}
}
