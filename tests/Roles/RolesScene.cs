using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using ETModel;
using MongoServerStub;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// One process of the given roles started as the README's command does (in this process, or as
    /// a process of its own with StartProcess), with a copy of the checkout's Data whose
    /// Cluster.json puts each role on free ports, the MongoDB stand-in and the Redis of .ci/run.
    /// Handlers of the tests' own come in only while TestHandlers lives.
    /// </summary>
    public sealed class RolesScene : IDisposable
    {
        private readonly SynchronizationContext m_Context = SynchronizationContext.Current;

        private readonly MongoServer m_Mongo = new MongoServer(0);

        public readonly string Data = Directory.CreateTempSubdirectory("roles-test").FullName;

        public readonly string AppType;

        private bool m_Started;

        public RolesScene(string appType, params string[] otherRoles) : this(appType, true, otherRoles)
        {
        }

        public RolesScene(string appType, bool inProcess, params string[] otherRoles)
        {
            AppType = appType;
            m_Mongo.Start();
            string data = Path.Combine(TestHelper.RepoRoot, "Data");
            foreach (string dir in Directory.GetDirectories(data, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(dir.Replace(data, Data));
            foreach (string file in Directory.GetFiles(data, "*", SearchOption.AllDirectories))
                File.Copy(file, file.Replace(data, Data));
            Write("Mongo.json", $"{{\"Url\":\"mongodb://127.0.0.1:{m_Mongo.Port}/?serverSelectionTimeoutMS=5000\",\"Admin\":\"manager\"}}");
            string servers = string.Join(",\n", appType.Split(',').Concat(otherRoles).Select(role =>
                $"{{ \"AppType\": \"{role}\", \"InnerAddress\": \"127.0.0.1:{NetFixture.FreePort()}\" }}"));
            Write("Cluster/Cluster.json", $"{{ \"Servers\": [ {servers} ] }}");
            if (inProcess)
                Start();
        }

        public void Write(string name, string text)
        {
            File.WriteAllText(Path.Combine(Data, name), text);
        }

        public void Start()
        {
            Assert.True(Program.Start(new[] { "--AppType=" + AppType, "--Data=" + Data }));
            m_Started = true;
        }

        public Process StartProcess(StringBuilder output)
        {
            return TestHelper.StartServer($"--AppType={AppType} --Data={Data}", output);
        }

        public static void Wait(ETTask task)
        {
            Assert.True(NetFixture.Pump(() => task.IsCompleted));
            task.GetResult();
        }

        public void Dispose()
        {
            if (m_Started)
                Program.Close();
            SynchronizationContext.SetSynchronizationContext(m_Context);
            m_Mongo.Stop();
            Directory.Delete(Data, true);
        }

        /// <summary>
        /// Registers the tests' handlers until disposed; then "Tests" names an assembly without
        /// handlers, so later tests start without them.
        /// </summary>
        public sealed class TestHandlers : IDisposable
        {
            public TestHandlers()
            {
                Game.EventSystem.Add("Tests", typeof(RolesScene).Assembly);
                Game.EventSystem.Load();
            }

            public void Dispose()
            {
                Game.EventSystem.Add("Tests", typeof(Assert).Assembly);
                Game.EventSystem.Load();
            }
        }
    }
}
