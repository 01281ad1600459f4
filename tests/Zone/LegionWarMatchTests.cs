/*
 * Sends a day-1 match to app 1 as 7301 and checks that the game server's LegionWarComponent keeps
 * its list, with "a" mapped to "b".
 */
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    [Collection("Scene")]
    public class LegionWarMatchTests
    {
        [Fact]
        public void TheZonesMatchIsKeptByTheGameServer()
        {
            using ZoneFixture zone = new ZoneFixture();
            DData match = new DData("day", 1, "list", new DData("a", "b"));
            DData reply = ZoneFixture.Wait(Api.Zone.SendApp(1, 7301, match));
            Assert.True(ErrType.IsSuccess(reply));
            Assert.Equal("b", SingleComponent<LegionWarComponent>.Instance.ZoneMatch.QueryData("list").QueryString("a"));
        }
    }
}
