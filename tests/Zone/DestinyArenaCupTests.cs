/*
 * Starts a zone fixture for the destiny arena cup and sends it messages directly. Captains
 * registered with 17214 come back from 17216 ordered by power, highest first, and a guid that
 * never joined is refused. A 17210 vote sent through Api.Zone.SendRole is stored when the role
 * exists and refused with Data_Error for an unknown one.
 */
using System.Collections.Generic;
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    [Collection("Scene")]
    public class DestinyArenaCupTests
    {
        [Fact]
        public void CaptainsRankByPowerAndTheVoteReachesTheRolesGameServer()
        {
            using ZoneFixture zone = new ZoneFixture("destinyarenacup");

            // Guid a joins with power 100 and a team, and guid b joins with power 300.
            Assert.True(ErrType.IsSuccess(ZoneFixture.Send(17214, new DData("guid", "a", "power", 100L, "team", new DData("TeamType", 1)))));
            Assert.True(ErrType.IsSuccess(ZoneFixture.Send(17214, new DData("guid", "b", "power", 300L))));
            List<DData> rank = ZoneFixture.Send(17216, DData.Empty).QueryDataList("list");
            Assert.Equal(new[] { "b", "a" }, rank.ConvertAll(d => d.QueryString("guid")));
            Assert.Equal("DestinyArenaCup_Not_Join", ZoneFixture.Send(17213, new DData("guid", "c")).QueryString("error"));

            string role = ZoneFixture.NewRole("cup");
            // Uses a role made by the fixture, so the message can be routed to that role's game
            // server.
            Assert.True(ErrType.IsSuccess(ZoneFixture.Wait(Api.Zone.SendRole(role, 17210, new DData("role", role, "time", 5L)))));
            Assert.Equal(5L, SingleComponent<DestinyArenaCupMatchComponent>.Instance.Votes.QueryData(role).QueryLong("time"));
            // A freshly generated id that belongs to no role.
            string never = RadixHelper.UID(IdGenerater.GenerateId());
            Assert.Equal(ErrType.Data_Error, ZoneFixture.Wait(Api.Zone.SendRole(never, 17210, new DData("role", never))).QueryString("error"));
        }
    }
}
