/*
 * Session component that invokes its Listener callback when disposed, after base cleanup, and then
 * clears the reference.
 */
using System;


namespace ETModel
{
    public class SessionDisposeListener : Component
    {
        public Action Listener;

        protected override void OnDisposed()
        {
            base.OnDisposed();
            Listener?.Invoke();
            Listener = null;
        }
    }
}
