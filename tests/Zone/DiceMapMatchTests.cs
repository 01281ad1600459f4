/*
 * Two game clients log in through the game server's outer port. The test checks that each client
 * sees the other through 8411 and that 16004 answers only for a known guid. It then checks that a
 * 16005 post from one player ends up in the other player's reports on the zone's dice map match.
 */
using System;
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
            using GameClient alice = new GameClient(zone.GameOuter);
            using GameClient bob = new GameClient(zone.GameOuter);
            // The reply's "guid" text is the key looked up later in the 8411 maps and sent to
            // 16004.
            string a = alice.Call(1000, new DData("account", "alice" + Guid.NewGuid().ToString("N"))).QueryString("guid");
            string b = bob.Call(1000, new DData("account", "bob" + Guid.NewGuid().ToString("N"))).QueryString("guid");

            // Alice's first 8411 call finds nobody. After Bob has called, each client's map holds
            // the other's guid.
            Assert.Equal(0, alice.Call(8411, DData.Empty).QueryData("data").Count);
            Assert.True(bob.Call(8411, DData.Empty).QueryData("data").ContainsKey(a));
            Assert.True(alice.Call(8411, DData.Empty).QueryData("data").ContainsKey(b));

            Assert.Equal("DiceMap_Match_Not_Exist", ZoneFixture.Send(16004, new DData("guid", "c")).QueryString("error"));
            Assert.Equal(1, ZoneFixture.Send(16004, new DData("guid", a)).QueryInt("p1"));

            ZoneDiceMapMatchComponent match = SingleComponent<ZoneDiceMapMatchComponent>.Instance;
            ZoneFixture.Wait(Api.Zone.PostDefaultZone(16005, new DData("player", a, "guid", RadixHelper.UID(b), "p4", true)));
            // The report reaches the match data asynchronously, so the check is pumped until b
            // appears under a's reports.
            Assert.True(NetFixture.Pump(() => match.Data.Players.GetEntity(a).GetData("reports")?.ContainsKey(b) == true));
        }
    }
}
