/*
 * Links one network Session to one Player and records through an integer State how the link was
 * entered or left. Bind wires both sides and routes session disposal to the static
 * DisconnectProxy. Close marks the session closed once, then hands teardown to CloseProxy, or
 * disposes directly when that hook is unset. Send and Call go through the Session only while
 * IsConnected holds; SendMessage goes through the static sender hooks instead.
 */
using System;


namespace ETModel
{
    public class PlayerSession : Entity
    {
        public const int STATE_NULL = 0;
        public const int STATE_ENTER_LOGIN = 1;
        public const int STATE_ENTER_RELOGIN = 2;
        public const int STATE_ENTER_REPLACE = 3;
        public const int STATE_ENTER_CUSTODY = 4;
        public const int STATE_LEAVE_DISCONNECT = 5;
        public const int STATE_LEAVE_LOGOUT = 9;
        public const int STATE_LEAVE_KICKOUT = 6;
        public const int STATE_LEAVE_REPLACE = 7;
        public const int STATE_LEAVE_CUSTODY = 8;


        /// <summary>
        /// Static hooks shared by every PlayerSession. A null hook makes its call a no-op, except
        /// in Close, which then disposes the session itself.
        /// </summary>
        public static Func<PlayerSession, ETTask> CloseProxy;

        public static Action<PlayerSession> DisconnectProxy;

        public static Action<PlayerSession, ushort, DData> MessageSender;

        public static Action<PlayerSession, ushort, byte[]> MessageBSender;

        public Session Session;
        public Player Player;

        public LoginParameter LoginParameter;

        private bool m_IsClosed;

        public string IP => Session?.Channel?.RemoteAddress.Address.ToString();

        /// <summary>
        /// Turns false as soon as Close runs, even while the underlying Session is still alive.
        /// </summary>
        public bool IsConnected => !m_IsClosed && Session != null && !Session.IsDisposed;
        public int State { get; private set; } = STATE_NULL;

        protected override void OnDisposed()
        {
            base.OnDisposed();

            Session?.Dispose();
            Session = null;

            Player?.Unbind(this);
            Player = null;
        }

        /// <summary>
        /// Resets m_IsClosed and State at the end, so a session object can be bound again after
        /// Close. The dispose listener added to the session calls OnSessionDisposed when that
        /// component is disposed.
        /// </summary>
        public void Bind(Player player, Session session)
        {
            Player = player;
            Player.Bind(this);
            Session = session;

            PlayerProxy agent = session.AddComponent<PlayerProxy>();
            agent.Player = player;

            var listener = session.AddComponent<SessionDisposeListener>();
            listener.Listener = OnSessionDisposed;

            m_IsClosed = false;
            State = STATE_NULL;
        }

        private void OnSessionDisposed()
        {
            DisconnectProxy?.Invoke(this);
        }

        public void SetState(int state)
        {
            State = state;
        }

        /// <summary>
        /// Only the first call has any effect. State is set before CloseProxy runs, so the hook
        /// sees the closing reason; when CloseProxy is set, this method does not dispose anything
        /// itself.
        /// </summary>
        public async ETTask Close(int state)
        {
            if (m_IsClosed)
            {
                return;
            }

            State = state;
            m_IsClosed = true;
            if (CloseProxy != null)
            {
                await CloseProxy(this);
            }
            else
            {
                Dispose();
            }
        }

        /// <summary>
        /// Session is cleared before Dispose so that OnDisposed does not dispose it at once. It is
        /// instead closed after the delay, 1000 ms by default.
        /// </summary>
        public void ToBeDispose(long millisecond = 1000L)
        {
            Session?.ToBeClose(millisecond);
            Session = null;
            Dispose();
        }

        public void Send(IMessage message, bool silent = false)
        {
            if (IsConnected)
            {
                Session.Send(message, silent);
            }
        }

        /// <summary>
        /// Returns null rather than a task when not connected, so callers must check the result
        /// before awaiting it.
        /// </summary>
        public ETTask<IResponse> Call(IRequest request, bool silent = false)
        {
            if (IsConnected)
            {
                return Session.Call(request, silent);
            }
            else
            {
                return null;
            }
        }

        public void SendMessage(ushort msgId, DData data)
        {
            MessageSender?.Invoke(this, msgId, data);
        }

        public void SendMessage(ushort msgId, byte[] data)
        {
            MessageBSender?.Invoke(this, msgId, data);
        }
    }
}
