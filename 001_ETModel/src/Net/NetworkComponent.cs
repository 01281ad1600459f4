/*
 * Accepts TCP connections on background threads and wraps each accepted or opened channel in a
 * Session whose parent is this component, tracked by session id until Remove or disposal. Accepted
 * sockets are posted to OneThreadSynchronizationContext, so sessions are created on that context's
 * thread rather than on the accept thread. Disposing stops every listener, which ends the accept
 * loops, and disposes every session.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ETModel
{
    /// <summary>
    /// Listens on addresses of the cluster settings and holds the sessions it accepts or opens;
    /// what arrives on them goes to Dispatch.
    /// </summary>
    public abstract class NetworkComponent : Component
    {
        private readonly List<TcpListener> m_Listeners = new List<TcpListener>();

        /// <summary>
        /// Keyed by Session.Id; Session.OnDisposed calls Remove, so a closed session leaves this
        /// map.
        /// </summary>
        private readonly Dictionary<long, Session> m_Sessions = new Dictionary<long, Session>();

        public IEnumerable<Session> Sessions => m_Sessions.Values;

        public abstract void Dispatch(Session session, Packet packet);

        /// <summary>
        /// Opens a listener; a port already taken is logged and left.
        /// </summary>
        public void Listen(IPEndPoint address)
        {
            TcpListener listener = new TcpListener(address);
            try
            {
                listener.Start();
            }
            catch (SocketException e)
            {
                Log.Error($"{GetType().Name} cannot listen on {address}: {e.Message}");
                return;
            }
            m_Listeners.Add(listener);
            Log.Event($"{GetType().Name} listens on {address}");
            // One background thread per listener, so a blocking AcceptTcpClient neither stalls the
            // caller nor keeps the process alive.
            new Thread(() => Accept(listener)) { IsBackground = true, Name = $"Accept {address}" }.Start();
        }

        private void Accept(TcpListener listener)
        {
            try
            {
                while (true)
                {
                    // Stop in OnDisposed makes this call throw, and the catches below treat that
                    // as the end of the loop.
                    TcpClient client = listener.AcceptTcpClient();
                    OneThreadSynchronizationContext.Instance.Post(() =>
                    {
                        // The component may be disposed between the accept and this posted action;
                        // in that case the socket is closed instead of getting a session.
                        if (IsDisposed)
                            client.Close();
                        else
                            Create(new Channel(client));
                    });
                }
            }
            catch (SocketException)
            {
            }
            catch (System.ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// A session over the channel, kept until it is disposed.
        /// </summary>
        public Session Create(Channel channel)
        {
            Session session = ComponentFactory.CreateWithParent<Session, Channel>(this, channel);
            m_Sessions[session.Id] = session;
            return session;
        }

        public virtual void Remove(Session session)
        {
            m_Sessions.Remove(session.Id);
        }

        protected override void OnDisposed()
        {
            base.OnDisposed();
            foreach (TcpListener listener in m_Listeners)
                listener.Stop();
            m_Listeners.Clear();
            // A copy is walked because disposing a session calls back into Remove, which would
            // change m_Sessions in the middle of the loop.
            foreach (Session session in new List<Session>(m_Sessions.Values))
                session.Dispose();
            m_Sessions.Clear();
        }
    }
}
