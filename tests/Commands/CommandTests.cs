using System;
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// The client commands of the first commit, each through the start's own dispatch: a game
    /// server started as the README's command does, a logged-in client sending the command.
    /// </summary>
    [Collection("Scene")]
    public class CommandTests
    {
        private static string Error(DData reply) => reply.QueryString(ResponseUtil.ErrorKey);

        private static string Login(GameClient client, string prefix)
        {
            DData reply = client.Call(CMD_C2G_LOGIN.MsgID, new DData("account", prefix + Guid.NewGuid().ToString("N")));
            Assert.True(ErrType.IsSuccess(reply), reply.ToJson());
            return reply.QueryString("guid");
        }

        [Fact]
        public void PlayerInfoShowsAnotherRolesFigureAndRefusesAnUnknownRole()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient other = new GameClient(server.GameOuter);
            string otherGuid = Login(other, "info-a-");
            using GameClient client = new GameClient(server.GameOuter);
            Login(client, "info-b-");

            DData reply = client.Call(1201, new DData("guid", otherGuid));
            Assert.Equal(otherGuid, reply.QueryString("guid"));
            Assert.StartsWith("info-a-", reply.QueryData("figure").QueryString("name"));
            Assert.Equal(ErrType.Data_Error, Error(client.Call(1201, new DData("guid", "zzzzzz"))));
        }

        [Fact]
        public void LogRecordsAreReadBackByTypeAndVersion()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            long guid = RadixHelper.UID(Login(client, "logrec-"));
            ETTask add = LogRecordComponentSystem.Add(LogRecordType.Ladder, guid, new DData("id", 7, "iswin", true));
            Assert.True(NetFixture.Pump(() => add.IsCompleted));

            DData reply = client.Call(1202, new DData("type", LogRecordType.Ladder));
            long version = reply.QueryLong("version");
            Assert.True(version > 0);
            Assert.Equal(7, reply.QueryDataList("list")[0].QueryInt("id"));
            Assert.False(client.Call(1211, new DData("type", LogRecordType.Ladder, "version", version)).ContainsKey("list"));
            Assert.Equal(ErrType.Data_Error, Error(client.Call(1202, new DData("type", "p5"))));
        }
    

        [Fact]
        public void RandomNameIsMadeOfTheShippedParts()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Assert.Equal(ErrType.Data_Error, Error(client.Call(1210, DData.Empty)));
            Login(client, "name-");

            string name = client.Call(1210, DData.Empty).QueryString("name");
            DData parts = DData.RestoreJson(System.IO.File.ReadAllText(System.IO.Path.Combine(TestHelper.RepoRoot, "Data", "Other", "RandomName.txt")));
            Assert.Contains(parts.QueryStringList("First"), first => name.StartsWith(first) && parts.QueryStringList("Last").Contains(name.Substring(first.Length)));
        }
    

        [Fact]
        public void NewFlagsAreSetOneByOneAndClearedByKindBits()
        {
            using NetFixture server = new NetFixture("Game");
            using GameClient client = new GameClient(server.GameOuter);
            Role role = PlayerComponent.Instance.Get(RadixHelper.UID(Login(client, "newflag-"))).Role;

            Assert.True(ErrType.IsSuccess(client.Call(1213, new DData("type", 1, "id", 5))));
            Assert.True(ErrType.IsSuccess(client.Call(1213, new DData("type", 2, "id", 7))));
            Assert.Equal(5, role.Profile.GetInt("nhi"));
            Assert.Equal(7, role.Profile.GetInt("nhf"));

            // bit 1 is the head icon, bit 2 the head frame: 2 clears the icon only
            Assert.True(ErrType.IsSuccess(client.Call(1213, new DData("type", 2))));
            Assert.Equal(0, role.Profile.GetInt("nhi"));
            Assert.Equal(7, role.Profile.GetInt("nhf"));
        }
    }
}
