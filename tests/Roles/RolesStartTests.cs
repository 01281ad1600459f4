/*
 * Starts real server processes from a RolesScene copy of Data and checks their console output for
 * start and stop steps in order. Each test waits for a marker line, then closes the process's
 * standard input and waits for it to exit. AssertInOrder checks the order by searching for each
 * step only after the end of the previous match, so repeated lines cannot satisfy a later step.
 */
using System.Diagnostics;
using System.Text;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// Server processes started as the README says, their logs read back.
    /// </summary>
    [Collection("Scene")]
    public class RolesStartTests
    {
        /// <summary>
        /// Every role in one process, so a single log covers each role's Init and Unload steps.
        /// </summary>
        private const string AllRoles = "Manager,Game,GameZone,GameArea,Login,ChargeServer,GameLogic,Battle,Cacher,Watcher,IDGenner";

        private static void AssertInOrder(string text, params string[] steps)
        {
            // The search resumes just past the last match: for steps "a","b" in "xaxb", "a" is
            // found at 1, the search restarts at 2, and "b" is found at 3. A step that appears
            // only earlier fails with the full text.
            int at = 0;
            foreach (string step in steps)
            {
                int found = text.IndexOf(step, at, System.StringComparison.Ordinal);
                Assert.True(found >= 0, $"\"{step}\" not found after position {at}:\n{text}");
                at = found + step.Length;
            }
        }

        [Fact]
        public void EveryRoleStartsItsStepsInOrderToProgress1AndStopsWithItsUnloadSteps()
        {
            using RolesScene scene = new RolesScene(AllRoles, false);
            StringBuilder output = new StringBuilder();
            using Process process = scene.StartProcess(output);
            // Waits up to 60 s for the last start step; the output so far is the failure message.
            Assert.True(TestHelper.WaitFor(output, "progress 1 Finish", 60000), output.ToString());
            process.StandardInput.Close();
            Assert.True(process.WaitForExit(60000), output.ToString());
            // The second WaitForExit has no timeout, so the redirected output is fully read before
            // it is checked.
            process.WaitForExit();
            AssertInOrder(output.ToString(),
                "publish AppInit", "progress 0.35 InitEvent", "DebugComponent Init",
                "ManagerServerComponent Init", "WebAdminComponent Init", "LoginServerComponent Init",
                "AreaPlayServiceComponent Init", "GameWorldComponent Init", "WildRoarComponent Init",
                "GameplayComponent Init", "MessageTrackerComponent Init", "progress 0.8 Inited",
                "完成同步CMD_A2M_LOAD_WORD_FILTER指令", "progress 0.9 Ready", "progress 1 Finish",
                "publish AppUnload", "GameWorldComponent Unload", "AreaPlayServiceComponent Unload",
                "GameplayComponent Unload", "LoginServerComponent Unload", "ManagerServerComponent Unload",
                "DebugComponent Unload", "server stopped");
            Assert.Equal(0, process.ExitCode);
        }

        [Fact]
        public void AReloadAtTheConsoleKeepsTheComponentsDataAndTheStopRunsEveryUnloadStep()
        {
            using RolesScene scene = new RolesScene("Game,GameZone,GMTool,Battle,Cacher", false);
            // Game's outer port and the zone's port are fixed here so clients can connect;
            // Cluster.json is rewritten before the process starts.
            int outer = NetFixture.FreePort(), zone = NetFixture.FreePort();
            scene.Write("Cluster/Cluster.json", $@"{{ ""Servers"": [
                {{ ""AppType"": ""Game"", ""DistId"": 1, ""InnerAddress"": ""127.0.0.1:{NetFixture.FreePort()}"", ""OuterAddress"": ""127.0.0.1:{outer}"" }},
                {{ ""AppType"": ""GameZone"", ""InnerAddress"": ""127.0.0.1:{zone}"" }},
                {{ ""AppType"": ""GMTool"", ""InnerAddress"": ""127.0.0.1:{NetFixture.FreePort()}"" }},
                {{ ""AppType"": ""Battle"", ""InnerAddress"": ""127.0.0.1:{NetFixture.FreePort()}"" }},
                {{ ""AppType"": ""Cacher"", ""InnerAddress"": ""127.0.0.1:{NetFixture.FreePort()}"" }} ] }}");
            StringBuilder output = new StringBuilder();
            using Process process = scene.StartProcess(output);
            Assert.True(TestHelper.WaitFor(output, "progress 1 Finish", 60000), output.ToString());
            string host = "rl" + System.Guid.NewGuid().ToString("N");
            using GameClient game = new GameClient(outer), zoneClient = new GameClient(zone);
            // Creates data under a random host: a login on the game port, then zone calls 9240 and
            // 9241 with a second guid made from it. Calls 1208 and 9237 read back the records that
            // are compared after the reload.
            game.Call(1000, new DData("account", host));
            zoneClient.Call(9240, new DData("guid", host));
            zoneClient.Call(9241, new DData("guid", host + "g", "host", host));
            string reports = game.Call(1208, new DData("type", 1, "group", 0)).QueryData("records")?.ToJson();
            string guards = zoneClient.Call(9237, new DData("host", host)).ToJson();
            Assert.NotNull(reports);
            Assert.Contains(host + "g", guards);

            // The reload is typed into the process's console; the test then waits for the reload's
            // 0.9 progress line.
            process.StandardInput.WriteLine("!await App.Reload()");
            Assert.True(TestHelper.WaitFor(output, "progress 0.9 ReloadModule", 30000), output.ToString());
            // The battle reports' handlers and the god region's records are carried over.
            Assert.Equal(reports, game.Call(1208, new DData("type", 1, "group", 0)).QueryData("records")?.ToJson());
            Assert.Equal(guards, zoneClient.Call(9237, new DData("host", host)).ToJson());
            process.StandardInput.Close();
            Assert.True(process.WaitForExit(60000), output.ToString());
            process.WaitForExit();
            // Only the output from AppUnload onward is checked, so start-up lines cannot satisfy
            // the stop steps or trip the Exception check.
            string stop = output.ToString().Substring(output.ToString().IndexOf("publish AppUnload"));
            AssertInOrder(stop, "GameWorldComponent Unload", "ZoneDestinyArenaComponent Unload",
                "ZoneWorldComponent Unload", "ManagerServerComponent Unload", "DebugComponent Unload", "server stopped");
            Assert.DoesNotContain("Exception", stop);
        }

        [Fact]
        public void AGameWithoutItsManagerWaitsAtTheWordFilterAndIsNotReady()
        {
            using RolesScene scene = new RolesScene("Game", false, "Manager");
            StringBuilder output = new StringBuilder();
            using Process process = scene.StartProcess(output);
            // Manager is listed in Cluster.json but not started, so the sync keeps failing and
            // retrying. Within 2 more seconds, Ready must not appear.
            Assert.True(TestHelper.WaitFor(output, "同步CMD_A2M_LOAD_WORD_FILTER指令失败，重试中", 60000), output.ToString());
            Assert.False(TestHelper.WaitFor(output, "progress 0.9 Ready", 2000));
            process.StandardInput.Close();
            Assert.True(process.WaitForExit(60000), output.ToString());
        }
    }
}
