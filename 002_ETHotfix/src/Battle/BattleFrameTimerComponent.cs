using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The logic clock of one battle. Each Update is one frame of 0.2 s: FixedTime moves on, the
    /// delays and waits that fall due run in the order they were made, then BattleFrameUpdate is
    /// raised. A delay of 0 runs on the next frame.
    /// </summary>
    public class BattleFrameTimerComponent : BattleComponent
    {
        public const int FrameMs = 200;

        private long m_NextId;
        // Due frame and id → action; the id keeps timers of one frame in the order they were made.
        private readonly SortedDictionary<(int, long), Action> m_Timers = new SortedDictionary<(int, long), Action>();
        private readonly Dictionary<long, int> m_TimerFrames = new Dictionary<long, int>();

        /// <summary>
        /// Frames run since the start.
        /// </summary>
        public int Frame { get; private set; }

        /// <summary>
        /// Battle time in seconds.
        /// </summary>
        public Fix64 FixedTime { get; private set; } = Fix64.zero;

        private readonly List<Action> m_FrameUpdates = new List<Action>();

        /// <summary>
        /// Raised once a frame; a handler taken off during a frame is not called after that.
        /// </summary>
        public event Action BattleFrameUpdate
        {
            add => m_FrameUpdates.Add(value);
            remove => m_FrameUpdates.Remove(value);
        }

        /// <summary>
        /// Runs the action after ms of battle time (at the earliest on the next frame); returns the
        /// id that Remove takes.
        /// </summary>
        public long Delay(long ms, Action action)
        {
            long id = ++m_NextId;
            int frame = Frame + (int)Math.Max(1, (ms + FrameMs - 1) / FrameMs);
            m_Timers[(frame, id)] = action;
            m_TimerFrames[id] = frame;
            return id;
        }

        public void Remove(long id)
        {
            if (m_TimerFrames.Remove(id, out int frame))
            {
                m_Timers.Remove((frame, id));
            }
        }

        /// <summary>
        /// True after ms of battle time; false at once, or as soon as the token is cancelled.
        /// </summary>
        public ETTask<bool> WaitAsync(long ms, ETCancellationToken token = null)
        {
            ETTask<bool> task = ETTask<bool>.Create();
            if (token != null && token.IsCancel)
            {
                task.SetResult(false);
                return task;
            }
            IAction cancel = null;
            long id = 0;
            id = Delay(ms, () =>
            {
                token?.Remove(cancel, true);
                task.SetResult(!IsDisposed && BattleField != null && !BattleField.IsDisposed);
            });
            if (token != null)
            {
                cancel = ActionWrapper.Create(() =>
                {
                    Remove(id);
                    task.SetResult(false);
                });
                token.Register(cancel);
            }
            return task;
        }

        /// <summary>
        /// One frame.
        /// </summary>
        public void Update()
        {
            Frame++;
            FixedTime += Fix64.New(FrameMs) / 1000;
            while (m_Timers.Count > 0)
            {
                KeyValuePair<(int, long), Action> first = default;
                foreach (KeyValuePair<(int, long), Action> pair in m_Timers)
                {
                    first = pair;
                    break;
                }
                if (first.Key.Item1 > Frame)
                {
                    break;
                }
                Action action = first.Value;
                m_Timers.Remove(first.Key);
                m_TimerFrames.Remove(first.Key.Item2);
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
                if (IsDisposed)
                {
                    return;
                }
            }
            Action[] updates = m_FrameUpdates.ToArray();
            foreach (Action update in updates)
            {
                if (IsDisposed)
                {
                    return;
                }
                if (!m_FrameUpdates.Contains(update))
                {
                    continue;
                }
                try
                {
                    update();
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
            }
        }

        protected override void OnDisposed()
        {
            m_Timers.Clear();
            m_TimerFrames.Clear();
            m_FrameUpdates.Clear();
        }
    }
}
