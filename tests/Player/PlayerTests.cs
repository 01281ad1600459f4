/*
 * Drives the game server's login through GameClient, a raw connection to the outer port that sends
 * one request at a time and waits for the reply with the matching rpc id. TestHandlers adds the
 * tests' assembly to Game.EventSystem and loads it, which lets the two counting events and
 * RoleProbeCommand run. Without it, as in the relogin test, none of them are active. The counters
 * are static and never reset, so each test reads them first and checks the difference. Every test
 * uses a fresh account name so that roles kept from earlier runs are not picked up.
 */
using System;
using System.Net;
using System.Net.Sockets;
using ETHotfix;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// Counts the world entries and leaves the game server publishes (registered with the tests'
    /// assembly).
    /// </summary>
    [AsyncEvent]
    public class EnterWorld_Count : AAsyncEvent<AsyncEvent.EnterWorld>
    {
        /// <summary>
        /// Shared by every test and every server start, so compare against a value read before the
        /// action.
        /// </summary>
        public static int Count;

        protected override async ETTask Run(AsyncEvent.EnterWorld arg)
        {
            ++Count;
            await ETTask.CompletedTask;
        }
    }

    [AsyncEvent]
    public class LeaveWorld_Count : AAsyncEvent<AsyncEvent.LeaveWorld>
    {
        public static int Count;

        protected override async ETTask Run(AsyncEvent.LeaveWorld arg)
        {
            ++Count;
            await ETTask.CompletedTask;
        }
    }

    /// <summary>
    /// A client command of the tests' own: it answers with its role's guid, queues an extra
    /// message and, asked to give, rewards.
    /// </summary>
    public class RoleProbeCommand : RoleCommand
    {
        public override ushort GetMsgID() => 60002;

        public override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            // The test later finds this as an "_extra" entry with t 8 and 14 as the first value of
            // a.
            role.AddExtraMessage(8, 14, 0, 1);
            if (args.QueryBoolean("give"))
            {
                // Two adds of the same id come back as one bonus entry of 7.
                role.Rewards.Add(1001, 5);
                role.Rewards.Add(1001, 2);
            }
            return ETTask<DData>.FromResult(new DData("guid", RadixHelper.UID(role.Guid)));
        }
    }

    /// <summary>
    /// A client of the game server's outer address: requests one after another on one connection.
    /// </summary>
    public sealed class GameClient : IDisposable
    {
        private readonly TcpClient m_Client = new TcpClient();

        /// <summary>
        /// Counts per connection, so the first request uses 1.
        /// </summary>
        private int m_RpcId;

        public GameClient(int port)
        {
            m_Client.Connect(IPAddress.Loopback, port);
        }

        public DData Call(ushort msgId, DData data)
        {
            int rpcId = ++m_RpcId;
            byte[] bytes = new Packet(msgId, rpcId, data).ToBytes();
            NetworkStream stream = m_Client.GetStream();
            stream.Write(bytes, 0, bytes.Length);
            // Packets whose rpc id is not the negated request id, such as pushed messages, are
            // read and dropped until the reply arrives. A null packet means the server closed the
            // connection.
            while (true)
            {
                System.Threading.Tasks.Task<Packet> read = System.Threading.Tasks.Task.Run(() => Packet.Read(stream));
                Assert.True(NetFixture.Pump(() => read.IsCompleted));
                if (read.Result == null)
                    return null;
                if (read.Result.RpcId == -rpcId)
                    return read.Result.Data;
            }
        }

        /// <summary>
        /// True only when a read finishes within the pump's time limit and yields null; a packet
        /// arriving instead gives false.
        /// </summary>
        public bool IsClosedByServer()
        {
            System.Threading.Tasks.Task<Packet> read = System.Threading.Tasks.Task.Run(() => Packet.Read(m_Client.GetStream()));
            return NetFixture.Pump(() => read.IsCompleted) && read.Result == null;
        }

        public void Dispose()
        {
            m_Client.Dispose();
        }
    }

    [Collection("Scene")]
    public class PlayerTests
    {
        /// <summary>
        /// Registers the tests' handlers until disposed; then "Tests" names an assembly without
        /// handlers, so later tests start without them.
        /// </summary>
        private sealed class TestHandlers : IDisposable
        {
            public TestHandlers()
            {
                Game.EventSystem.Add("Tests", typeof(PlayerTests).Assembly);
                Game.EventSystem.Load();
            }

            public void Dispose()
            {
                Game.EventSystem.Add("Tests", typeof(Assert).Assembly);
            }
        }

        private static DData Login(GameClient client, string account)
        {
            // The login request carries only the account name.
            return client.Call(CMD_C2G_LOGIN.MsgID, new DData("account", account));
        }

        [Fact]
        public void NewAccountGetsARoleAndLoggingInAgainLoadsItsChangesFromRedis()
        {
            using NetFixture server = new NetFixture("Game");
            using TestHandlers handlers = new TestHandlers();
            string account = "new-" + Guid.NewGuid().ToString("N");
            // Snapshots of the static counters, taken before logging in.
            int entered = EnterWorld_Count.Count, left = LeaveWorld_Count.Count;

            long guid;
            using (GameClient client = new GameClient(server.GameOuter))
            {
                DData reply = Login(client, account);
                Assert.True(ErrType.IsSuccess(reply), reply.ToJson());
                // The guid arrives as a string, and RadixHelper.UID turns it back into the number
                // PlayerComponent uses.
                guid = RadixHelper.UID(reply.QueryString("guid"));
                Assert.NotEqual(0, guid);
                Assert.Equal(account, reply.QueryString("name"));
                Assert.Equal(entered + 1, EnterWorld_Count.Count);

                Player player = PlayerComponent.Instance.Get(guid);
                Assert.True(player.IsLogined && player.IsConnected);
                // These changes are made on the live role, and the second login must show them.
                player.Role.Profile.Gold = 1234;
                player.Role.Record.SetStatus(ETModel.RecordKey.Max - 1, true);
            }
            // Disposing the client closes the connection. The loop is pumped until the player is
            // gone, which raises LeaveWorld once.
            Assert.True(NetFixture.Pump(() => PlayerComponent.Instance.Get(guid) == null));
            Assert.Equal(left + 1, LeaveWorld_Count.Count);

            using (GameClient client = new GameClient(server.GameOuter))
            {
                DData reply = Login(client, account);
                Assert.Equal(guid, RadixHelper.UID(reply.QueryString("guid")));
                Role role = PlayerComponent.Instance.Get(guid).Role;
                Assert.Equal(1234, role.Profile.Gold);
                Assert.True(role.Record.CheckStatus(ETModel.RecordKey.Max - 1));
                // The logout stamped a time that the reload brings back.
                Assert.True(role.Profile.LastLogoutTime > 0);
            }
        }

        [Fact]
        public void SecondLoginOfAnAccountReplacesTheSessionAndTheRoleStaysInTheWorld()
        {
            using NetFixture server = new NetFixture("Game");
            using TestHandlers handlers = new TestHandlers();
            string account = "twice-" + Guid.NewGuid().ToString("N");
            using GameClient first = new GameClient(server.GameOuter);
            long guid = RadixHelper.UID(Login(first, account).QueryString("guid"));
            int left = LeaveWorld_Count.Count;

            using GameClient second = new GameClient(server.GameOuter);
            // The second connection gets the same role and the first is closed by the server.
            // Because LeaveWorld did not fire, the role never left the world.
            Assert.Equal(guid, RadixHelper.UID(Login(second, account).QueryString("guid")));
            Assert.True(first.IsClosedByServer());
            Player player = PlayerComponent.Instance.Get(guid);
            Assert.True(player.IsLogined && player.IsConnected);
            Assert.Equal(left, LeaveWorld_Count.Count);
        }

        [Fact]
        public void ALoginAgainOnOneConnectionIsARelogin()
        {
            using NetFixture server = new NetFixture("Game");
            string account = "relogin-" + Guid.NewGuid().ToString("N");
            using GameClient client = new GameClient(server.GameOuter);
            long guid = RadixHelper.UID(Login(client, account).QueryString("guid"));

            // Logging in again on the same connection keeps the role and puts its session into
            // STATE_ENTER_RELOGIN.
            Assert.Equal(guid, RadixHelper.UID(Login(client, account).QueryString("guid")));
            Player player = PlayerComponent.Instance.Get(guid);
            Assert.Equal(PlayerSession.STATE_ENTER_RELOGIN, player.Session.State);
            // A different account on that connection is refused with Data_Error, and the player
            // stays connected.
            Assert.Equal(ErrType.Data_Error, Login(client, "other-" + Guid.NewGuid().ToString("N")).QueryString(ResponseUtil.ErrorKey));
            Assert.True(player.IsConnected);
        }

        [Fact]
        public void RoleCommandsAnswerOnlyAfterLoginWithTheRequestsMessagesAndRewards()
        {
            using NetFixture server = new NetFixture("Game");
            using TestHandlers handlers = new TestHandlers();
            using GameClient client = new GameClient(server.GameOuter);
            // A login without an account and a role command before login both get Data_Error.
            Assert.Equal(ErrType.Data_Error, client.Call(CMD_C2G_LOGIN.MsgID, DData.Empty).QueryString(ResponseUtil.ErrorKey));
            Assert.Equal(ErrType.Data_Error, client.Call(60002, DData.Empty).QueryString(ResponseUtil.ErrorKey));

            string guid = Login(client, "probe-" + Guid.NewGuid().ToString("N")).QueryString("guid");
            DData reply = client.Call(60002, new DData("give", true));
            Assert.Equal(guid, reply.QueryString("guid"));
            // The reply to a role command carries the role's queued extra messages under "_extra"
            // and its rewards under "_bonus".
            Assert.Contains(reply.QueryDataArray("_extra"), extra => extra.QueryInt("t") == 8 && extra.QueryIntArray("a")[0] == 14);
            DData bonus = reply.QueryData("_bonus").QueryDataList("list")[0];
            Assert.Equal(1001, bonus.QueryInt("id"));
            // The 5 and 2 of item 1001 are summed to 7.
            Assert.Equal(7, bonus.QueryLong("num"));
            // Rewards are not repeated in the next reply, so a call without give carries no
            // "_bonus".
            Assert.False(client.Call(60002, DData.Empty).ContainsKey("_bonus"));
        }
    }
}
