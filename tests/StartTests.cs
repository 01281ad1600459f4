/*
 * Runs the server as a separate dotnet process and checks its lifecycle from the console output. A
 * Battle role stays up until its standard input is closed, then unloads and exits with code 0. An
 * unknown role exits with code 1.
 */
using System.Diagnostics;
using System.Text;
using Xunit;

namespace ETServer.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsLoadsHotfixPublishesAppInitAndUnloadsAtEndOfInput()
        {
            StringBuilder output = new StringBuilder();
            using Process process = TestHelper.StartServer("--AppType=Battle", output);
            Assert.True(TestHelper.WaitFor(output, "AppInit done", 30000), output.ToString());
            Assert.False(process.HasExited);

            process.StandardInput.Close();
            Assert.True(process.WaitForExit(30000), output.ToString());
            // The untimed wait also lets the asynchronous output handlers finish, so the
            // assertions below see the last lines.
            process.WaitForExit();
            string text = output.ToString();
            Assert.Contains("loaded ETHotfix.dll", text);
            Assert.Contains("publish AppUnload", text);
            Assert.Equal(0, process.ExitCode);
        }

        [Fact]
        public void UnknownRoleIsRefused()
        {
            StringBuilder output = new StringBuilder();
            using Process process = TestHelper.StartServer("--AppType=Nobody", output);
            Assert.True(process.WaitForExit(30000));
            process.WaitForExit();
            Assert.Equal(1, process.ExitCode);
            Assert.Contains("wrong --AppType", output.ToString());
        }
    }
}
