using System.Collections.Generic;
using System.Diagnostics;

namespace ETModel
{
    /// <summary>
    /// Waits on the main loop: each Update completes the waits whose time has come. App_Ready
    /// calls Start once the process is ready.
    /// </summary>
    public sealed class TimerComponent : SingleComponent<TimerComponent>
    {
        private readonly Stopwatch m_Clock = Stopwatch.StartNew();

        private readonly SortedDictionary<long, List<ETTask<bool>>> m_Timers = new SortedDictionary<long, List<ETTask<bool>>>();

        public bool IsStarted { get; private set; }

        public long NowMilliseconds => m_Clock.ElapsedMilliseconds;

        public void Start()
        {
            IsStarted = true;
        }

        /// <summary>
        /// Completes with true after the given milliseconds.
        /// </summary>
        public ETTask<bool> WaitAsync(long milliseconds)
        {
            ETTask<bool> task = ETTask<bool>.Create();
            long till = NowMilliseconds + milliseconds;
            if (!m_Timers.TryGetValue(till, out List<ETTask<bool>> list))
                m_Timers[till] = list = new List<ETTask<bool>>();
            list.Add(task);
            return task;
        }

        public void Update()
        {
            long now = NowMilliseconds;
            while (m_Timers.Count > 0)
            {
                using SortedDictionary<long, List<ETTask<bool>>>.Enumerator e = m_Timers.GetEnumerator();
                e.MoveNext();
                KeyValuePair<long, List<ETTask<bool>>> first = e.Current;
                if (first.Key > now)
                    break;
                m_Timers.Remove(first.Key);
                foreach (ETTask<bool> task in first.Value)
                    task.SetResult(true);
            }
        }
    }
}
