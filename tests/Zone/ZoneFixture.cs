using System;
using System.IO;
using ETHotfix;
using ETModel;
using StackExchange.Redis;

namespace ETServer.Tests
{
    /// <summary>
    /// A game server and the zone in this process (--AppType=Game,GameZone), as the README's
    /// start runs them, with the checkout's Data but for a Cluster.json on free ports; the
    /// game side reaches the zone through its inner network as another process would. The
    /// records of the given zone gameplays (their domain keys) are removed first, so the start's
    /// Init loads none; the fixture is ready once the start has run every Init (App.IsReady).
    /// </summary>
    public sealed class ZoneFixture : IDisposable
    {
        private readonly string m_DataPath;

        public int GameInner { get; } = NetFixture.FreePort();

        public int ZoneInner { get; } = NetFixture.FreePort();

        public int GameOuter { get; } = NetFixture.FreePort();

        public int BattleInner { get; } = NetFixture.FreePort();

        public ZoneFixture(params string[] domainKeys) : this(null, domainKeys)
        {
        }

        /// <summary>
        /// As above, with the Data folder named by replace.Name (e.g. "Theme") taken from replace.Path.
        /// </summary>
        public ZoneFixture((string Name, string Path)? replace, params string[] domainKeys) : this("Game,GameZone", replace, domainKeys)
        {
        }

        /// <summary>
        /// As above, started with the roles of appType (e.g. "Game,GameZone,Battle,Cacher").
        /// </summary>
        public ZoneFixture(string appType, (string Name, string Path)? replace, params string[] domainKeys)
        {
            Clear(domainKeys);
            m_DataPath = Path.Combine(Path.GetTempPath(), "zone-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(m_DataPath, "Cluster"));
            string data = Path.Combine(TestHelper.RepoRoot, "Data");
            foreach (string entry in Directory.GetFileSystemEntries(data))
                if (Path.GetFileName(entry) != "Cluster")
                    Link(Path.GetFileName(entry) == replace?.Name ? replace.Value.Path : entry, Path.Combine(m_DataPath, Path.GetFileName(entry)));
            foreach (string entry in Directory.GetFileSystemEntries(Path.Combine(data, "Cluster")))
                if (Path.GetFileName(entry) != "Cluster.json")
                    Link(entry, Path.Combine(m_DataPath, "Cluster", Path.GetFileName(entry)));
            File.WriteAllText(Path.Combine(m_DataPath, "Cluster", "Cluster.json"), $@"{{ ""Servers"": [
                {{ ""AppType"": ""Game"", ""DistId"": 1, ""InnerAddress"": ""127.0.0.1:{GameInner}"", ""OuterAddress"": ""127.0.0.1:{GameOuter}"" }},
                {{ ""AppType"": ""GameZone"", ""InnerAddress"": ""127.0.0.1:{ZoneInner}"" }},
                {{ ""AppType"": ""Battle"", ""InnerAddress"": ""127.0.0.1:{BattleInner}"" }} ] }}");
            Program.ReadsStandardInput = false;
            if (!Program.Start(new[] { "--AppType=" + appType, "--Data=" + m_DataPath }) || !NetFixture.Pump(() => App.IsReady))
                throw new InvalidOperationException("start failed");
        }

        private static void Link(string target, string path)
        {
            if (Directory.Exists(target))
                Directory.CreateSymbolicLink(path, target);
            else
                File.CreateSymbolicLink(path, target);
        }

        private static void Clear(string[] domainKeys)
        {
            DData settings = DData.RestoreJson(File.ReadAllText(Path.Combine(TestHelper.RepoRoot, "Data", "Redis.json")));
            using ConnectionMultiplexer redis = ConnectionMultiplexer.Connect($"{settings.QueryString("Host")}:{settings.QueryInt("Port")}");
            IDatabase common = redis.GetDatabase(settings.QueryInt("Common"));
            IServer server = redis.GetServer(redis.GetEndPoints()[0]);
            foreach (string domainKey in domainKeys)
                foreach (RedisKey key in server.Keys(common.Database, RedisConst.GenerateKey(domainKey, "*")))
                    common.KeyDelete(key);
        }

        public static T Wait<T>(ETTask<T> task) => NetFixture.Wait(task);

        /// <summary>
        /// A command from the game side to the zone, as the game's Api.Zone sends it; its reply.
        /// </summary>
        public static DData Send(ushort msgId, DData args) => Wait(Api.Zone.SendDefaultZone(msgId, args));

        public static void Wait(ETTask task)
        {
            if (!NetFixture.Pump(() => task.IsCompleted))
                throw new TimeoutException();
            task.GetResult();
        }

        /// <summary>
        /// A role saved on the game server, as a first login makes it; its guid text.
        /// </summary>
        public static string NewRole(string account)
        {
            Player player = Wait(SingleComponent<PlayerComponent>.Instance.GetOrCreate(account + Guid.NewGuid().ToString("N")));
            return RadixHelper.UID(player.Guid);
        }

        public void Dispose()
        {
            Program.Close();
            foreach (string entry in Directory.GetFileSystemEntries(Path.Combine(m_DataPath)))
            {
                FileSystemInfo info = Directory.Exists(entry) ? new DirectoryInfo(entry) : new FileInfo(entry);
                if (info.LinkTarget != null || info is FileInfo)
                    info.Delete();
            }
            Directory.Delete(m_DataPath, true);
        }
    }
}
