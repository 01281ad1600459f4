/*
 * Runs the server in this process through NetFixture and checks message dispatch in several cases:
 * an inner command from Game to Battle, a client message sent through the client program, and raw
 * packets with an unknown id or an unreadable body. It also covers an inner command whose peer
 * closes early or never listens. EchoCommand only answers once the tests' assembly is added to
 * Game.EventSystem and loaded; before that its id is unknown.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    /// <summary>
    /// A client command of the tests' own: it answers what it got and from where.
    /// </summary>
    public class EchoCommand : RoleCommand
    {
        public override ushort GetMsgID() => 60001;

        public override ETTask<DData> Handle(Session session, DData args)
        {
            // Replies with the args it got and whether the session came in through the outer
            // network.
            return ETTask<DData>.FromResult(new DData("echo", args, "outer", session.Network is NetOuterComponent));
        }
    }

    [Collection("Scene")]
    public class NetTests
    {
        [Fact]
        public void InnerCommandToAnotherRoleGetsItsReply()
        {
            using NetFixture server = new NetFixture("Game,Battle");
            // Both roles run in one process, so the Game side's request reaches Battle on its
            // inner port.
            DData reply = NetFixture.Wait(InnerCommand.Send(AppType.Battle, 8002, new DData("x", 1)));
            Assert.True(ErrType.IsSuccess(reply));
        }

        [Fact]
        public void ClientMessageReachesTheClientDispatcherByIdAfterAReload()
        {
            using NetFixture server = new NetFixture("Game");
            string outer = $"127.0.0.1:{server.GameOuter}";
            // Before the tests' assembly is loaded, 60001 has no handler and the reply is
            // Data_Error.
            Assert.Contains("reply 60001: {\"error\":\"Data_Error\"}", NetFixture.RunClient(outer, "60001", "{\"a\":1}"));

            Game.EventSystem.Add("Tests", typeof(EchoCommand).Assembly);
            // Load rebuilds the dispatchers, so the same request now reaches EchoCommand. The
            // reply's outer value is true because the client used the outer port.
            Game.EventSystem.Load();
            Assert.Contains("reply 60001: {\"echo\":{\"a\":1},\"outer\":true}", NetFixture.RunClient(outer, "60001", "{\"a\":1}"));
        }

        private static Packet Call(NetworkStream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
            // The read runs on a worker thread because the reply only comes while this thread
            // pumps the server loop.
            System.Threading.Tasks.Task<Packet> read = System.Threading.Tasks.Task.Run(() => Packet.Read(stream));
            Assert.True(NetFixture.Pump(() => read.IsCompleted));
            return read.Result;
        }

        [Fact]
        public void UnknownIdAndUnreadableBodyGetDataErrorAndTheSessionGoesOn()
        {
            using NetFixture server = new NetFixture("Battle");
            using TcpClient client = new TcpClient();
            client.Connect(IPAddress.Loopback, server.BattleInner);
            NetworkStream stream = client.GetStream();

            Packet unknown = Call(stream, new Packet(9999, 1, DData.Empty).ToBytes());
            // The reply carries the request's rpc id negated.
            Assert.Equal(-1, unknown.RpcId);
            Assert.Equal(ErrType.Data_Error, unknown.Data.QueryString(ResponseUtil.ErrorKey));

            // A frame built by hand: a 4-byte length, the message id at offset 4, the rpc id at
            // offset 6, and a 4-byte body at offset 10 that does not read as data.
            byte[] unreadable = new byte[4 + Packet.HeadSize + 4];
            BitConverter.GetBytes(Packet.HeadSize + 4).CopyTo(unreadable, 0);
            BitConverter.GetBytes((ushort)8002).CopyTo(unreadable, 4);
            BitConverter.GetBytes(2).CopyTo(unreadable, 6);
            BitConverter.GetBytes(int.MaxValue).CopyTo(unreadable, 10);
            Packet bad = Call(stream, unreadable);
            Assert.Equal(-2, bad.RpcId);
            Assert.False(ErrType.IsSuccess(bad.Data));

            // The same connection still serves a good request after the bad one.
            Packet good = Call(stream, new Packet(8002, 3, DData.Empty).ToBytes());
            Assert.Equal(-3, good.RpcId);
            Assert.True(ErrType.IsSuccess(good.Data));

            // A length of -1 ends the session, and Read returns null for the closed stream.
            Assert.Null(Call(stream, BitConverter.GetBytes(-1)));
        }

        [Fact]
        public void InnerCommandGetsNullWhenTheSessionClosesBeforeTheReply()
        {
            using NetFixture server = new NetFixture("Game");
            TcpListener remote = new TcpListener(IPAddress.Loopback, 0);
            remote.Start();
            IPEndPoint address = (IPEndPoint)remote.LocalEndpoint;
            ETTask<DData> send = InnerCommand.Send(address, 8002, DData.Empty);
            System.Threading.Tasks.Task accept = System.Threading.Tasks.Task.Run(() =>
            {
                using TcpClient accepted = remote.AcceptTcpClient();
                // Reads the request and closes without replying, so the pending Send completes
                // with null.
                Packet.Read(accepted.GetStream());
            });
            Assert.Null(NetFixture.Wait(send));
            accept.Wait();
            remote.Stop();

            // Nothing listens on a freshly freed port, so this send also yields null.
            Assert.Null(NetFixture.Wait(InnerCommand.Send($"127.0.0.1:{NetFixture.FreePort()}", 8002, DData.Empty)));
        }
    }
}
