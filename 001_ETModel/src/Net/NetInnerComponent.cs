using System.Collections.Generic;
using System.Net;

namespace ETModel
{
    /// <summary>
    /// The network between server processes: it loads the cluster settings, listens on the inner
    /// address of each entry this process serves and keeps one session per remote address.
    /// Inner commands and messages that arrive go to the MessageDispatcherComponent.
    /// </summary>
    public sealed class NetInnerComponent : NetworkComponent
    {
        private readonly Dictionary<IPEndPoint, Session> m_Remotes = new Dictionary<IPEndPoint, Session>();

        public void Awake()
        {
            App.LoadConfig();
            foreach (ServerConfig server in App.Config.GetOwn())
                if (server.InnerEndPoint != null)
                    Listen(server.InnerEndPoint);
        }

        /// <summary>
        /// The session to the address, connected on first use and again after it closed.
        /// </summary>
        public Session Get(IPEndPoint address)
        {
            if (m_Remotes.TryGetValue(address, out Session session) && !session.IsDisposed)
                return session;
            session = Create(new Channel(address));
            m_Remotes[address] = session;
            return session;
        }

        public override void Remove(Session session)
        {
            base.Remove(session);
            if (m_Remotes.TryGetValue(session.Channel.RemoteAddress, out Session remote) && remote == session)
                m_Remotes.Remove(session.Channel.RemoteAddress);
        }

        public override void Dispatch(Session session, Packet packet)
        {
            MessageDispatcherComponent.Instance.DispatchInner(session, packet);
        }
    }

    [ObjectSystem]
    public class NetInnerComponentAwakeSystem : AwakeSystem<NetInnerComponent>
    {
        public override void Awake(NetInnerComponent self)
        {
            self.Awake();
        }
    }
}
