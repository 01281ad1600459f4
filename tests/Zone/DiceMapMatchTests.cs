using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    [Collection("Scene")]
    public class DiceMapMatchTests
    {
        [Fact]
        public void PlayersFindEachOtherAndARaidIsReportedToTheBoardsOwner()
        {
            using ZoneFixture zone = new ZoneFixture("dicemapmatch");
            ZoneDiceMapMatchComponent match = SingleComponent<ZoneDiceMapMatchComponent>.Instance;

            Assert.Equal(0, ZoneFixture.Send(16003, new DData("player", "a")).QueryData("data").Count);
            DData candidates = ZoneFixture.Send(16003, new DData("player", "b")).QueryData("data");
            Assert.True(candidates.ContainsKey("a"));
            Assert.True(ZoneFixture.Send(16003, new DData("player", "a", "data", candidates)).QueryData("data").ContainsKey("b"));

            Assert.Equal("DiceMap_Match_Not_Exist", ZoneFixture.Send(16004, new DData("guid", "c")).QueryString("error"));
            string rival = ZoneFixture.NewRole("rival");
            ZoneFixture.Send(16003, new DData("player", rival));
            Assert.Equal(1, ZoneFixture.Send(16004, new DData("guid", rival)).QueryInt("p1"));

            ZoneFixture.Wait(Api.Zone.PostDefaultZone(16005, new DData("player", "a", "guid", "b", "p4", true)));
            Assert.True(NetFixture.Pump(() => match.Data.Players.GetEntity("a").GetData("reports")?.ContainsKey("b") == true));
        }
    }
}
