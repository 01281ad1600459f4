using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// An action held by a cancellation token; Run is called once when the token is cancelled.
    /// </summary>
    public interface IAction
    {
        void Run();
    }

    /// <summary>
    /// Wraps a plain Action so that it can be registered on, and removed from, a token.
    /// </summary>
    public sealed class ActionWrapper : IAction
    {
        private Action m_Action;

        public static ActionWrapper Create(Action action)
        {
            return new ActionWrapper { m_Action = action };
        }

        public void Run()
        {
            m_Action?.Invoke();
        }
    }

    /// <summary>
    /// Cancellation token of the battle timers: the registered actions run in order when Cancel is
    /// called; an action removed before that never runs.
    /// </summary>
    public class ETCancellationToken
    {
        private List<IAction> m_Actions = new List<IAction>();

        public bool IsCancel { get; private set; }

        public void Register(IAction action)
        {
            if (IsCancel)
            {
                action.Run();
                return;
            }
            m_Actions.Add(action);
        }

        public void Register(Action action)
        {
            Register(ActionWrapper.Create(action));
        }

        /// <summary>
        /// Takes the action off the token without running it (the callers pass true when they are
        /// done with the wrapper; nothing is pooled here).
        /// </summary>
        public void Remove(IAction action, bool release = false)
        {
            if (action != null)
            {
                m_Actions.Remove(action);
            }
        }

        public void Cancel()
        {
            if (IsCancel)
            {
                return;
            }
            IsCancel = true;
            List<IAction> actions = m_Actions;
            m_Actions = new List<IAction>();
            for (int i = 0; i < actions.Count; i++)
            {
                try
                {
                    actions[i].Run();
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
            }
        }
    }
}
