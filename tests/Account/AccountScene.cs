using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using ETModel;
using MongoServerStub;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// One process of the Login, ChargeServer, AccountServer and Center roles (and Game) started in this
    /// process as the README's command does, on free ports, with a copy of the checkout's Data
    /// (plus a rebate and a share-code table), the MongoDB stand-in and the Redis of .ci/run.
    /// </summary>
    public sealed class AccountScene : IDisposable
    {
        private readonly SynchronizationContext m_Context = SynchronizationContext.Current;

        private readonly MongoServer m_Mongo = new MongoServer(0);

        private readonly string m_Data = Directory.CreateTempSubdirectory("account-test").FullName;

        private readonly int m_LoginHttp = NetFixture.FreePort();

        /// <summary>
        /// The outer port of the game server (dist 1) when the scene holds one.
        /// </summary>
        public readonly int GameOuter = NetFixture.FreePort();

        /// <summary>
        /// withGame adds a game server of dist 1 and its Manager to the process (the README's
        /// command with Game,GMTool added).
        /// </summary>
        public AccountScene(bool withGame = false)
        {
            m_Mongo.Start();
            string data = Path.Combine(TestHelper.RepoRoot, "Data");
            foreach (string dir in Directory.GetDirectories(data, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(dir.Replace(data, m_Data));
            foreach (string file in Directory.GetFiles(data, "*", SearchOption.AllDirectories))
                File.Copy(file, file.Replace(data, m_Data));
            Write("Mongo.json", $"{{\"Url\":\"mongodb://127.0.0.1:{m_Mongo.Port}/?serverSelectionTimeoutMS=5000\",\"Admin\":\"charge\"}}");
            string game = withGame ? $@"{{ ""AppType"": ""Manager"", ""InnerAddress"": ""127.0.0.1:{NetFixture.FreePort()}"" }},
                {{ ""AppType"": ""Game"", ""DistId"": 1, ""InnerAddress"": ""127.0.0.1:{NetFixture.FreePort()}"", ""OuterAddress"": ""127.0.0.1:{GameOuter}"" }}," : "";
            Write("Cluster/Cluster.json", $@"{{ ""Servers"": [
                {{ ""AppType"": ""Login"", ""InnerAddress"": ""127.0.0.1:{NetFixture.FreePort()}"", ""HttpAddress"": ""http://127.0.0.1:{m_LoginHttp}/"" }},
                {{ ""AppType"": ""ChargeServer"", ""InnerAddress"": ""127.0.0.1:{NetFixture.FreePort()}"" }},
                {{ ""AppType"": ""AccountServer"", ""InnerAddress"": ""127.0.0.1:{NetFixture.FreePort()}"" }},
                {game}
                {{ ""AppType"": ""Center"", ""InnerAddress"": ""127.0.0.1:{NetFixture.FreePort()}"" }} ] }}");
            Write("Cluster/Config/RebateConfig.bytes", "[{\"Id\": 1, \"Account\": \"rebate@test\", \"Charged\": 600}]");
            Write("GiftCodeConfig.bytes", "[{\"Id\": 5, \"Code\": \"share\"}]");
            string roles = "Login,ChargeServer,AccountServer,Center" + (withGame ? ",Game,GMTool" : "");
            Assert.True(Program.Start(new[] { "--AppType=" + roles, "--Data=" + m_Data }));
        }

        private void Write(string name, string text)
        {
            string path = Path.Combine(m_Data, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        /// <summary>
        /// The reply of an inner command to the role, the main loop running meanwhile.
        /// </summary>
        public static DData Call(AppType role, ushort msgId, DData args)
        {
            return NetFixture.Wait(InnerCommand.Send(role, msgId, args));
        }

        /// <summary>
        /// The text the Login role answers a store's callback posted by hand to /store/route.
        /// </summary>
        public string Post(string route, params string[] fields)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            for (int i = 0; i + 1 < fields.Length; i += 2)
                form[fields[i]] = fields[i + 1];
            using HttpClient client = new HttpClient();
            var post = client.PostAsync($"http://127.0.0.1:{m_LoginHttp}/store/{route}", new FormUrlEncodedContent(form));
            Assert.True(NetFixture.Pump(() => post.IsCompleted));
            var read = post.Result.Content.ReadAsStringAsync();
            Assert.True(NetFixture.Pump(() => read.IsCompleted));
            return read.Result;
        }

        public void Dispose()
        {
            Program.Close();
            SynchronizationContext.SetSynchronizationContext(m_Context);
            m_Mongo.Stop();
            Directory.Delete(m_Data, true);
        }
    }
}
