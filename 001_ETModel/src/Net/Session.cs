using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// A connection to another server or to a game client, held by a NetworkComponent. Messages
    /// that arrive go to its network's dispatcher; replies complete the Call that waits for them.
    /// Disposing it closes the connection and fails the calls still waiting.
    /// </summary>
    public sealed class Session : Entity
    {
        private static int s_RpcId;

        private readonly Dictionary<int, ETTask<IResponse>> m_Requests = new Dictionary<int, ETTask<IResponse>>();

        public Channel Channel { get; private set; }

        public NetworkComponent Network => GetParent<NetworkComponent>();

        public void Awake(Channel channel)
        {
            Channel = channel;
            channel.OnRead = OnRead;
            channel.OnError = OnError;
            channel.Start();
        }

        private void OnRead(Packet packet)
        {
            if (IsDisposed)
                return;
            if (packet.IsResponse)
            {
                if (m_Requests.Remove(-packet.RpcId, out ETTask<IResponse> task))
                    task.SetResult(packet);
                return;
            }
            Network.Dispatch(this, packet);
        }

        private void OnError(string reason)
        {
            if (IsDisposed)
                return;
            Log.Debug($"session {Channel.RemoteAddress} closed: {reason}");
            Dispose();
        }

        public void Send(IMessage message, bool silent = false)
        {
            Send(message.MsgID, 0, message.Data, silent);
        }

        public void Send(ushort msgId, DData data)
        {
            Send(msgId, 0, data, false);
        }

        /// <summary>
        /// Answers a request with the reply's body.
        /// </summary>
        public void Reply(IRequest request, DData data)
        {
            Send(request.MsgID, -request.RpcId, data, false);
        }

        private void Send(ushort msgId, int rpcId, DData data, bool silent)
        {
            if (IsDisposed)
            {
                Log.Warning($"send {msgId}#{rpcId} on a closed session");
                return;
            }
            if (!silent)
                Log.Debug($"send {Channel.RemoteAddress} {msgId}#{rpcId}");
            Channel.Send(new Packet(msgId, rpcId, data).ToBytes());
        }

        /// <summary>
        /// Sends the request and waits for its reply; fails when the session closes first.
        /// </summary>
        public ETTask<IResponse> Call(IRequest request, bool silent = false)
        {
            ETTask<IResponse> task = ETTask<IResponse>.Create();
            if (IsDisposed)
            {
                task.SetException(new Exception($"session closed: {request.MsgID}"));
                return task;
            }
            int rpcId = ++s_RpcId;
            request.RpcId = rpcId;
            Send(request.MsgID, rpcId, request.Data, silent);
            m_Requests[rpcId] = task;
            return task;
        }

        /// <summary>
        /// Closes the session after the delay (the last messages still go out).
        /// </summary>
        public void ToBeClose(long millisecond)
        {
            CloseLater(millisecond).Forget();
        }

        private async ETVoid CloseLater(long millisecond)
        {
            await TimerComponent.Instance.WaitAsync(millisecond);
            Dispose();
        }

        protected override void OnDisposed()
        {
            base.OnDisposed();
            Channel?.Dispose();
            Network?.Remove(this);
            ETTask<IResponse>[] waiting = new ETTask<IResponse>[m_Requests.Count];
            m_Requests.Values.CopyTo(waiting, 0);
            m_Requests.Clear();
            foreach (ETTask<IResponse> task in waiting)
                task.SetException(new Exception($"session {Channel?.RemoteAddress} closed"));
        }
    }

    [ObjectSystem]
    public class SessionAwakeSystem : AwakeSystem<Session, Channel>
    {
        public override void Awake(Session self, Channel channel)
        {
            self.Awake(channel);
        }
    }
}
