using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// The session's global object at a started Game's console, and the console's type lookup
    /// after a hot reload.
    /// </summary>
    [Collection("Scene")]
    public class ReplGlobalTests
    {
        [Fact]
        public void GetStateReadsTheServerStateAndRunLoadsEachTargetRoleAndSavesIt()
        {
            using RolesScene scene = new RolesScene("Game,GMTool");
            PlayerComponent players = SingleComponent<PlayerComponent>.Instance;
            long guid = NetFixture.Wait(players.GetOrCreate("repl-run-" + System.Guid.NewGuid().ToString("N"))).Role.Guid;
            RolesScene.Wait(players.Remove(guid));
            ReplTestConsole console = new ReplTestConsole();

            Assert.Equal("Normal (ETModel.ServerState)", console.Run("!GetState()"));
            console.Run("!RUN(Array.Empty<string>(), async role => { await ETTask.CompletedTask; }, \"REPLAsyncLambdaCheck\")");
            Assert.Empty(players.Players);
            // A fault of the awaited task is the line's answer at once, not a time-out.
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            Assert.Contains("not a UID: a-b", console.Run("!RUN(new[] { \"a-b\" }, async role => { await ETTask.CompletedTask; }, \"bad\")"));
            Assert.True(watch.ElapsedMilliseconds < 10000);
            console.Run($"!RUN(new[] {{ \"{RadixHelper.UID(guid)}\" }}, async role => {{ role.Figure.Name = \"ran\"; await ETTask.CompletedTask; }}, \"rename\")");
            // Saved by RUN: the role loads back renamed once the held copy is dropped unsaved.
            players.Players.Remove(guid);
            Assert.Equal("ran", NetFixture.Wait(players.GetOrLoad(guid)).Role.Name);
        }

        [Fact]
        public void ExpressionTypeNamesFollowTheReloadedHotfixAssembly()
        {
            using RolesScene scene = new RolesScene("Game,GMTool");
            ReplTestConsole console = new ReplTestConsole();
            Assert.Equal("true (System.Boolean)", console.Run("!typeof(ETHotfix.PowerChipConfigCategory).Assembly.Equals(Game.EventSystem.Get(\"ETHotfix\"))"));
            RolesScene.Wait(App.Reload());
            Assert.NotSame(typeof(PowerChipConfigCategory).Assembly, Game.EventSystem.Get("ETHotfix"));
            Assert.Equal("true (System.Boolean)", console.Run("!typeof(ETHotfix.PowerChipConfigCategory).Assembly.Equals(Game.EventSystem.Get(\"ETHotfix\"))"));
            Assert.Equal("true (System.Boolean)", console.Run("!ETHotfix.PowerChipConfigCategory.Instance.GetType().Assembly.Equals(Game.EventSystem.Get(\"ETHotfix\"))"));
        }
    }
}
