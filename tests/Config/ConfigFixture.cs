using System;
using System.IO;
using System.Threading;
using ETModel;

namespace ETServer.Tests
{
    /// <summary>
    /// Starts a server in this process as the README's command does (a Battle role, so no Redis is
    /// needed), with a copy of the checkout's Data whose Cluster.json is on a free port; tests may
    /// change the copy's table files and put them back.
    /// </summary>
    public sealed class ConfigFixture : IDisposable
    {
        private readonly SynchronizationContext m_Context = SynchronizationContext.Current;

        public string DataPath { get; }

        public ConfigFixture()
        {
            DataPath = Path.Combine(Path.GetTempPath(), "config-tests-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(TestHelper.RepoRoot, "Data"), DataPath);
            File.WriteAllText(Path.Combine(DataPath, "Cluster", "Cluster.json"),
                $@"{{ ""Servers"": [ {{ ""AppType"": ""Battle"", ""InnerAddress"": ""127.0.0.1:{NetFixture.FreePort()}"" }} ] }}");
            if (!Program.Start(new[] { "--AppType=Battle", "--Data=" + DataPath }))
                throw new InvalidOperationException("start failed");
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        /// <summary>
        /// Runs action with the table file replaced by text, then puts the file back and loads
        /// the tables again.
        /// </summary>
        public void WithTable(string file, string text, Action action)
        {
            string path = Path.Combine(DataPath, file);
            string old = File.ReadAllText(path);
            File.WriteAllText(path, text);
            try
            {
                action();
            }
            finally
            {
                File.WriteAllText(path, old);
                Game.EventSystem.Load();
            }
        }

        public void Dispose()
        {
            Program.Close();
            SynchronizationContext.SetSynchronizationContext(m_Context);
            Directory.Delete(DataPath, true);
        }
    }
}
