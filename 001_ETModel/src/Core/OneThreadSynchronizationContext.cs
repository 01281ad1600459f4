/*
 * Continuations posted on the main thread run at once. Those posted from any other thread wait in
 * a concurrent queue until the main loop calls Update on the main thread.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace ETModel
{
    /// <summary>
    /// Queues every continuation posted from any thread and runs it on the main loop's thread.
    /// </summary>
    public class OneThreadSynchronizationContext : SynchronizationContext
    {
        public static OneThreadSynchronizationContext Instance { get; } = new OneThreadSynchronizationContext();

        private readonly ConcurrentQueue<Action> m_Queue = new ConcurrentQueue<Action>();

        /// <summary>
        /// This holds the thread that first touched Instance. SetMainThread must run on the loop's
        /// thread, or posts made from that thread are queued instead of run inline.
        /// </summary>
        private int m_MainThreadId = Environment.CurrentManagedThreadId;

        public void SetMainThread()
        {
            m_MainThreadId = Environment.CurrentManagedThreadId;
        }

        public void Update()
        {
            // The queue is drained until it is empty, so actions enqueued during this Update also
            // run in this turn.
            while (m_Queue.TryDequeue(out Action action))
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    // A failing continuation is logged, and the rest of the queue still runs.
                    Log.Error(e);
                }
            }
        }

        public override void Post(SendOrPostCallback callback, object state)
        {
            Post(() => callback(state));
        }

        public void Post(Action action)
        {
            if (Environment.CurrentManagedThreadId == m_MainThreadId)
            {
                // On the main thread the action runs synchronously before Post returns, with no
                // queueing.
                action();
                return;
            }
            m_Queue.Enqueue(action);
        }
    }
}
