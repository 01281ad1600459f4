/*
 * Builds five lookup tables from the handler classes of the loaded assemblies and routes each
 * received packet through them. Load empties and refills all tables, and it runs at awake and
 * again on every reload, so handlers come from the current assemblies. Inner packets try the inner
 * commands first and then the one-way messages; outer packets try only the client commands. Each
 * handler runs detached through Run, which turns a thrown exception into a Data_Error reply and
 * answers only requests whose session is still open.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ETModel
{
    /// <summary>
    /// Registers every handler class of the loaded assemblies by its base class (at the start and
    /// again at each reload) and dispatches what the networks receive: inner commands and messages
    /// by MsgID, client commands (RoleCommand) by GetMsgID(); pushes by Name and mailbox handlers by
    /// mailbox name are looked up here.
    /// </summary>
    public sealed class MessageDispatcherComponent : SingleComponent<MessageDispatcherComponent>
    {
        /// <summary>
        /// Keyed by MsgID; an id found here wins over the same id in m_Messages, because
        /// DispatchInner checks this map first.
        /// </summary>
        private readonly Dictionary<ushort, AInnerCommand> m_Commands = new Dictionary<ushort, AInnerCommand>();

        private readonly Dictionary<ushort, AInnerMessage> m_Messages = new Dictionary<ushort, AInnerMessage>();

        private readonly Dictionary<ushort, RoleCommand> m_RoleCommands = new Dictionary<ushort, RoleCommand>();

        private readonly Dictionary<string, IPushHandler> m_PushHandlers = new Dictionary<string, IPushHandler>();

        /// <summary>
        /// Holds only handlers whose attribute's AppType matches this process's App.AppType.
        /// </summary>
        private readonly Dictionary<string, IMailboxHandler> m_MailboxHandlers = new Dictionary<string, IMailboxHandler>();

        public void Load()
        {
            // Clearing first matters at reload: Register keeps the first handler of a key, so
            // without it the old instances would stay and every new one would be logged as a
            // duplicate.
            m_Commands.Clear();
            m_Messages.Clear();
            m_RoleCommands.Clear();
            m_PushHandlers.Clear();
            m_MailboxHandlers.Clear();

            foreach (AInnerCommand command in Create<AInnerCommand>())
                Register(m_Commands, command.MsgID, command);
            foreach (AInnerMessage message in Create<AInnerMessage>())
                Register(m_Messages, message.MsgID, message);
            foreach (RoleCommand command in Create<RoleCommand>())
                Register(m_RoleCommands, command.GetMsgID(), command);
            foreach (IPushHandler handler in Create<IPushHandler>())
                Register(m_PushHandlers, handler.Name, handler);
            // Mailbox handlers are found by attribute rather than by base class; a type marked for
            // another app type is skipped and never instantiated.
            foreach (Type type in Game.EventSystem.GetTypes(typeof(MailboxHandlerAttribute)))
            {
                MailboxHandlerAttribute attribute = type.GetCustomAttribute<MailboxHandlerAttribute>();
                if (attribute.AppType.Is(App.AppType))
                    Register(m_MailboxHandlers, attribute.MailboxType, (IMailboxHandler)Activator.CreateInstance(type));
            }
            Log.Event($"message handlers: {m_Commands.Count} commands, {m_Messages.Count} messages, {m_RoleCommands.Count} client commands, " +
                $"{m_PushHandlers.Count} pushes, {m_MailboxHandlers.Count} mailboxes");
        }

        private static List<T> Create<T>()
        {
            List<T> handlers = new List<T>();
            // Each Load creates one fresh instance per subclass through its parameterless
            // constructor.
            foreach (Type type in Game.EventSystem.GetSubclass(typeof(T)))
                handlers.Add((T)Activator.CreateInstance(type));
            return handlers;
        }

        private static void Register<K, V>(Dictionary<K, V> handlers, K key, V handler)
        {
            // The first handler of a key stays, and a later one is logged and dropped. For
            // example, if two client commands both return 1001 from GetMsgID, the one registered
            // earlier stays in m_RoleCommands and both type names are logged.
            if (handlers.TryGetValue(key, out V other))
            {
                Log.Error($"{key} has two handlers: {other.GetType().FullName}, {handler.GetType().FullName}");
                return;
            }
            handlers.Add(key, handler);
        }

        public IPushHandler GetPushHandler(string name)
        {
            // A null name would throw from TryGetValue, so it gets null, just as an unknown name
            // does.
            return name != null && m_PushHandlers.TryGetValue(name, out IPushHandler handler) ? handler : null;
        }

        public IMailboxHandler GetMailboxHandler(string mailboxType)
        {
            return mailboxType != null && m_MailboxHandlers.TryGetValue(mailboxType, out IMailboxHandler handler) ? handler : null;
        }

        /// <summary>
        /// A message of another server: a command answers the request, a message runs one way (a
        /// request for it is answered with success once it ran).
        /// </summary>
        public void DispatchInner(Session session, Packet packet)
        {
            if (!CanDispatch(session, packet))
                return;
            if (m_Commands.TryGetValue(packet.MsgID, out AInnerCommand command))
                Run(session, packet, () => command.Handle(packet.Data)).Forget();
            else if (m_Messages.TryGetValue(packet.MsgID, out AInnerMessage message))
                Run(session, packet, () => RunMessage(message, packet.Data)).Forget();
            else
                Unknown(session, packet);
        }

        /// <summary>
        /// A message of a game client: the client command of its id answers it.
        /// </summary>
        public void DispatchOuter(Session session, Packet packet)
        {
            if (!CanDispatch(session, packet))
                return;
            // The session, not a player, is passed on; RoleCommand.Handle binds it to its player
            // or answers Data_Error.
            if (m_RoleCommands.TryGetValue(packet.MsgID, out RoleCommand command))
                Run(session, packet, () => command.Handle(session, packet.Data)).Forget();
            else
                Unknown(session, packet);
        }

        private static async ETTask<DData> RunMessage(AInnerMessage message, DData args)
        {
            await message.Run(args);
            // This is returned only after the await, so a message that throws yields Data_Error
            // instead of success.
            return ResponseUtil.Success;
        }

        private static bool CanDispatch(Session session, Packet packet)
        {
            // Packet.Parse sets Error when the body is not valid DData.
            if (packet.Error == null)
                return true;
            Log.Warning($"{session.Channel.RemoteAddress} message {packet.MsgID}: unreadable body: {packet.Error}");
            // A one-way packet with an unreadable body is only logged; a request gets Data_Error,
            // so the caller's Call completes instead of waiting.
            if (packet.IsRequest)
                session.Reply(packet, ResponseUtil.CommonError(ErrType.Data_Error));
            return false;
        }

        private static void Unknown(Session session, Packet packet)
        {
            Log.Warning($"{session.Channel.RemoteAddress} message {packet.MsgID}: no handler");
            if (packet.IsRequest)
                session.Reply(packet, ResponseUtil.CommonError(ErrType.Data_Error));
        }

        /// <summary>
        /// Every dispatch goes through here; handle is a closure, so commands, messages and client
        /// commands share one error path.
        /// </summary>
        private static async ETVoid Run(Session session, Packet packet, Func<ETTask<DData>> handle)
        {
            DData reply;
            try
            {
                reply = await handle();
            }
            catch (Exception e)
            {
                Log.Error($"message {packet.MsgID} failed: {e}");
                reply = ResponseUtil.CommonError(ErrType.Data_Error);
            }
            // The session may have closed during the await; a one-way packet drops the reply, even
            // an error reply.
            if (packet.IsRequest && !session.IsDisposed)
                session.Reply(packet, reply);
        }
    }

    [ObjectSystem]
    public class MessageDispatcherComponentAwakeSystem : AwakeSystem<MessageDispatcherComponent>
    {
        public override void Awake(MessageDispatcherComponent self)
        {
            self.Load();
        }
    }

    [ObjectSystem]
    public class MessageDispatcherComponentLoadSystem : LoadSystem<MessageDispatcherComponent>
    {
        public override void Load(MessageDispatcherComponent self)
        {
            // A reload rebuilds every table from the newly loaded types.
            self.Load();
        }
    }
}
