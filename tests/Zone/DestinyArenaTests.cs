/*
 * Starts a zone fixture for the destiny arena and plays one challenge. 17201 lists a newcomer as
 * unranked along with its opponents. 17203 starts a battle only against a listed target and only
 * once. 17204 settles it a single time. 17218 then shows the winner at the opponent's former rank.
 */
using System.Collections.Generic;
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    [Collection("Scene")]
    public class DestinyArenaTests
    {
        [Fact]
        public void AWinOverAnOpponentOfTheListTakesItsRank()
        {
            using ZoneFixture zone = new ZoneFixture("destinyarena");
            DData list = ZoneFixture.Send(17201, new DData("guid", "a"));
            Assert.Equal(DestinyArenaConfig.UnrankedRank, list.QueryInt("rank"));
            string target = null;
            // The loop keeps only the last key, so the target is whichever opponent is enumerated
            // last.
            foreach (KeyValuePair<string, object> pair in list.QueryData("datas"))
                target = pair.Key;
            int targetRank = list.QueryData("datas").QueryData(target).QueryInt("rank");

            Assert.Equal("DestinyArena_Target_Error", ZoneFixture.Send(17203, new DData("guid", "a", "target", "nobody")).QueryString("error"));
            Assert.True(ErrType.IsSuccess(ZoneFixture.Send(17203, new DData("guid", "a", "target", target))));
            Assert.Equal("DestinyArena_In_Battle", ZoneFixture.Send(17203, new DData("guid", "a", "target", target)).QueryString("error"));
            // Winning moves guid a to the target's rank, which the reply returns.
            Assert.Equal(targetRank, ZoneFixture.Send(17204, new DData("guid", "a", "win", true)).QueryInt("rank"));
            // The battle is already settled, so a second result is refused.
            Assert.Equal("DestinyArena_Battle_Expired", ZoneFixture.Send(17204, new DData("guid", "a", "win", true)).QueryString("error"));
            // Asks for one entry starting at targetRank and expects guid a there.
            Assert.Equal("a", ZoneFixture.Send(17218, new DData("from", targetRank, "count", 1)).QueryData("list").QueryString(targetRank.ToString()));
        }
    }
}
