using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The message bus of one battle. A handler is called when a message is published with
    /// arguments of the types it takes (Action, Action&lt;T&gt; … Action&lt;T, X, Y, Z&gt;); handlers
    /// subscribed for an owner are dropped with Clear(owner) when that owner goes away.
    /// </summary>
    public class MsgManager
    {
        private readonly Dictionary<string, List<Delegate>> m_Handlers = new Dictionary<string, List<Delegate>>();
        private readonly Dictionary<long, List<(string, Delegate)>> m_Owners = new Dictionary<long, List<(string, Delegate)>>();

        public OnceMessages Once { get; }

        public MsgManager()
        {
            Once = new OnceMessages(this);
        }

        public void Subscribe(string eventId, Delegate action)
        {
            if (action == null)
            {
                return;
            }
            if (!m_Handlers.TryGetValue(eventId, out List<Delegate> list))
            {
                list = new List<Delegate>();
                m_Handlers[eventId] = list;
            }
            list.Add(action);
        }

        public void Subscribe(long ownerId, string eventId, Delegate action)
        {
            Subscribe(eventId, action);
            if (!m_Owners.TryGetValue(ownerId, out List<(string, Delegate)> list))
            {
                list = new List<(string, Delegate)>();
                m_Owners[ownerId] = list;
            }
            list.Add((eventId, action));
        }

        public void Unsubscribe(string eventId, Delegate action)
        {
            if (m_Handlers.TryGetValue(eventId, out List<Delegate> list))
            {
                list.Remove(action);
            }
        }

        /// <summary>
        /// Drops every handler subscribed for the owner.
        /// </summary>
        public void Clear(long ownerId)
        {
            if (!m_Owners.Remove(ownerId, out List<(string, Delegate)> list))
            {
                return;
            }
            foreach ((string eventId, Delegate action) in list)
            {
                Unsubscribe(eventId, action);
            }
            Once.Clear(ownerId);
        }

        private Delegate[] GetHandlers(string eventId)
        {
            if (!m_Handlers.TryGetValue(eventId, out List<Delegate> list) || list.Count == 0)
            {
                return Array.Empty<Delegate>();
            }
            // A handler may subscribe or unsubscribe while the message is delivered, so a copy is
            // handed out; one-shot handlers are in it and leave the bus now.
            Delegate[] handlers = list.ToArray();
            Once.Fire(eventId);
            return handlers;
        }

        public void Publish(string eventId)
        {
            foreach (Delegate d in GetHandlers(eventId))
            {
                (d as Action)?.Invoke();
            }
        }

        public void Publish<A>(string eventId, A a)
        {
            foreach (Delegate d in GetHandlers(eventId))
            {
                (d as Action<A>)?.Invoke(a);
            }
        }

        public void Publish<A, B>(string eventId, A a, B b)
        {
            foreach (Delegate d in GetHandlers(eventId))
            {
                (d as Action<A, B>)?.Invoke(a, b);
            }
        }

        public void Publish<A, B, C>(string eventId, A a, B b, C c)
        {
            foreach (Delegate d in GetHandlers(eventId))
            {
                (d as Action<A, B, C>)?.Invoke(a, b, c);
            }
        }

        public void Publish<A, B, C, D>(string eventId, A a, B b, C c, D d)
        {
            foreach (Delegate handler in GetHandlers(eventId))
            {
                (handler as Action<A, B, C, D>)?.Invoke(a, b, c, d);
            }
        }

        /// <summary>
        /// One-shot subscriptions: the handler is called with the next message of its event (when
        /// it takes the message's argument types) and then dropped.
        /// </summary>
        public class OnceMessages
        {
            private readonly MsgManager m_Manager;
            private readonly Dictionary<(long, long), OnceMsg> m_Msgs = new Dictionary<(long, long), OnceMsg>();
            private readonly Dictionary<(long, long), Delegate> m_Actions = new Dictionary<(long, long), Delegate>();

            public OnceMessages(MsgManager manager)
            {
                m_Manager = manager;
            }

            public OnceMsg Subscribe(long ownerId, string eventId, Delegate action, long id)
            {
                OnceMsg msg = new OnceMsg { OwnerId = ownerId, EventId = eventId, Id = id };
                m_Msgs[(ownerId, id)] = msg;
                m_Actions[(ownerId, id)] = action;
                m_Manager.Subscribe(eventId, action);
                return msg;
            }

            public void Unsubscribe(long ownerId, long id)
            {
                if (m_Msgs.Remove((ownerId, id), out OnceMsg msg) && m_Actions.Remove((ownerId, id), out Delegate action))
                {
                    m_Manager.Unsubscribe(msg.EventId, action);
                }
            }

            internal void Clear(long ownerId)
            {
                List<(long, long)> keys = new List<(long, long)>();
                foreach ((long owner, long id) in m_Msgs.Keys)
                {
                    if (owner == ownerId)
                    {
                        keys.Add((owner, id));
                    }
                }
                foreach ((long owner, long id) in keys)
                {
                    Unsubscribe(owner, id);
                }
            }

            /// <summary>
            /// Takes the one-shot handlers of the event off the bus (the delivery under way still
            /// calls them).
            /// </summary>
            internal void Fire(string eventId)
            {
                if (m_Msgs.Count == 0)
                {
                    return;
                }
                List<(long, long)> keys = new List<(long, long)>();
                foreach (KeyValuePair<(long, long), OnceMsg> pair in m_Msgs)
                {
                    if (pair.Value.EventId == eventId)
                    {
                        keys.Add(pair.Key);
                    }
                }
                foreach ((long owner, long id) in keys)
                {
                    Unsubscribe(owner, id);
                }
            }
        }
    }
}
