/*
 * Lays out a temporary data folder of symbolic links into the repository's Data, replacing only
 * Cluster/Cluster.json with one that names three free loopback ports. It then starts Program in
 * this process with the given AppType. Nothing runs on its own: Pump, Wait and RunClient advance
 * the server by calling Program.Update on the test thread, so a test must pump while it waits for
 * any reply. Dispose closes the program, restores the thread's SynchronizationContext and removes
 * the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ETModel;

namespace ETServer.Tests
{
    /// <summary>
    /// Starts the server in this process as the README's command does, with a data folder that is
    /// the checkout's Data but for a Cluster.json on free ports, and pumps its main loop.
    /// </summary>
    public sealed class NetFixture : IDisposable
    {
        /// <summary>
        /// Captured before Program.Start. Dispose puts it back so that a context set while the
        /// server ran does not stay on this thread.
        /// </summary>
        private readonly SynchronizationContext m_Context = SynchronizationContext.Current;

        private readonly string m_DataPath;

        /// <summary>
        /// Each port is picked once, when the fixture is built, and written into Cluster.json.
        /// </summary>
        public int GameInner { get; } = FreePort();

        public int GameOuter { get; } = FreePort();

        public int BattleInner { get; } = FreePort();

        /// <summary>
        /// replaced: Data entries (by name) the test gives from its own path.
        /// </summary>
        public NetFixture(string appType, params (string Name, string Path)[] replaced)
        {
            m_DataPath = Path.Combine(Path.GetTempPath(), "net-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(m_DataPath, "Cluster"));
            string data = Path.Combine(TestHelper.RepoRoot, "Data");
            // FirstOrDefault on the tuple array yields a default tuple with a null Path when no
            // name matches, so ?? falls back to the checkout's own entry.
            foreach (string entry in Directory.GetFileSystemEntries(data))
                if (Path.GetFileName(entry) != "Cluster")
                    Link(replaced.FirstOrDefault(r => r.Name == Path.GetFileName(entry)).Path ?? entry, Path.Combine(m_DataPath, Path.GetFileName(entry)));
            // Cluster is a real folder rather than a link, so its other entries can be linked
            // while Cluster.json is written fresh.
            foreach (string entry in Directory.GetFileSystemEntries(Path.Combine(data, "Cluster")))
                if (Path.GetFileName(entry) != "Cluster.json")
                    Link(entry, Path.Combine(m_DataPath, "Cluster", Path.GetFileName(entry)));
            File.WriteAllText(Path.Combine(m_DataPath, "Cluster", "Cluster.json"), $@"{{ ""Servers"": [
                {{ ""AppType"": ""Game"", ""DistId"": 1, ""InnerAddress"": ""127.0.0.1:{GameInner}"", ""OuterAddress"": ""127.0.0.1:{GameOuter}"" }},
                {{ ""AppType"": ""Battle"", ""InnerAddress"": ""127.0.0.1:{BattleInner}"" }} ] }}");
            // A failed start throws, so the test fails at construction instead of running against
            // no server.
            if (!Program.Start(new[] { "--AppType=" + appType, "--Data=" + m_DataPath }))
                throw new InvalidOperationException("start failed");
        }

        private static void Link(string target, string path)
        {
            if (Directory.Exists(target))
                Directory.CreateSymbolicLink(path, target);
            else
                File.CreateSymbolicLink(path, target);
        }

        /// <summary>
        /// Binding to port 0 lets the system pick a free port. The listener is stopped at once so
        /// the server can bind that port later.
        /// </summary>
        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Runs the main loop until the condition holds; false after the time is up.
        /// </summary>
        public static bool Pump(Func<bool> done, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is checked before each update, so one that already holds returns at
            // once without running the loop.
            while (!done())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Program.Update();
                Thread.Sleep(1);
            }
            return true;
        }

        public static T Wait<T>(ETTask<T> task)
        {
            if (!Pump(() => task.IsCompleted))
                throw new TimeoutException();
            return task.GetResult();
        }

        /// <summary>
        /// Runs the stand-in client (dotnet Bin/Client.dll …) while the main loop runs; its output.
        /// </summary>
        public static string RunClient(params string[] args)
        {
            // The working directory is the repository root, so the relative Bin/Client.dll path
            // resolves there.
            ProcessStartInfo info = new ProcessStartInfo("dotnet") { WorkingDirectory = TestHelper.RepoRoot, RedirectStandardOutput = true, RedirectStandardError = true };
            info.ArgumentList.Add(Path.Combine("Bin", "Client.dll"));
            foreach (string arg in args)
                info.ArgumentList.Add(arg);
            using Process process = Process.Start(info);
            StringBuilder output = new StringBuilder();
            // These handlers run on other threads, hence the lock. The null sent at the end of
            // each stream adds an empty line.
            process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // The server loop is pumped while the client runs, and the client is killed after 30
            // seconds.
            if (!Pump(() => process.HasExited, 30000))
                process.Kill();
            // With output redirected, this wait also lets the remaining output events finish
            // before the text is read.
            process.WaitForExit();
            lock (output)
                return output.ToString();
        }

        public void Dispose()
        {
            Program.Close();
            SynchronizationContext.SetSynchronizationContext(m_Context);
            Unlink(m_DataPath);
        }

        /// <summary>
        /// Deletes the folder, removing its links without touching what they point to.
        /// </summary>
        private static void Unlink(string path)
        {
            foreach (string entry in Directory.GetFileSystemEntries(path))
            {
                // Directory.Exists is true for a link to a folder too, so LinkTarget decides
                // whether to delete the entry itself or recurse into a real folder.
                FileSystemInfo info = Directory.Exists(entry) ? new DirectoryInfo(entry) : new FileInfo(entry);
                if (info.LinkTarget != null || info is FileInfo)
                    info.Delete();
                else
                    Unlink(entry);
            }
            // The folder is deleted last, once every entry inside it is gone.
            Directory.Delete(path);
        }
    }
}
