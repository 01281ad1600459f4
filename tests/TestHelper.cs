/*
 * Helpers for tests that run the server as a child process. RepoRoot finds the working directory,
 * and StartServer launches dotnet with the given arguments, appending every stdout and stderr line
 * to a shared StringBuilder. WaitFor then polls that builder for a text. The builder is written
 * from the process's reader threads and read by the test thread, so each access locks it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace ETServer.Tests
{
    public static class TestHelper
    {
        /// <summary>
        /// The checkout's root (where ETServer.sln is), the working directory the README's start
        /// command uses.
        /// </summary>
        public static string RepoRoot
        {
            get
            {
                string dir = AppContext.BaseDirectory;
                // Walks up from the test binary's folder. Past the filesystem root
                // GetDirectoryName returns null, which ends the loop and throws below.
                while (dir != null && !File.Exists(Path.Combine(dir, "ETServer.sln")))
                    dir = Path.GetDirectoryName(dir);
                return dir ?? throw new DirectoryNotFoundException("ETServer.sln");
            }
        }

        /// <summary>
        /// Starts a server process as the README says (dotnet Bin/ETModel.dll …) from the root.
        /// </summary>
        public static Process StartServer(string arguments, StringBuilder output)
        {
            ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine("Bin", "ETModel.dll") + " " + arguments)
            {
                WorkingDirectory = RepoRoot,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            Process process = new Process { StartInfo = info };
            // A null Data marks the end of the stream and is skipped.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
            process.Start();
            // Reading starts only after Start, so the handlers attached above receive every line.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        public static bool WaitFor(StringBuilder output, string text, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 50 ms and returns false once the time is up; a 30000 ms wait checks the
            // text about 600 times.
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                lock (output)
                    if (output.ToString().Contains(text))
                        return true;
                System.Threading.Thread.Sleep(50);
            }
            return false;
        }
    }
}
