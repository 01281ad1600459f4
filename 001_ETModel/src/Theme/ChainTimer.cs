/*
 * Steps a State value through a list of nodes, each an offset in seconds from the start of a round
 * plus a state, and calls a handler as each node's time arrives. With an interval set, rounds
 * repeat every Period seconds for the configured number of loops (0 means without end); without
 * one there is a single round. Start locates the current round and node from the game clock, may
 * call the handler for that node, and then RunAsync waits on TimerComponent for each following
 * node. A version counter ties each RunAsync to the Start that launched it, so a later Start or
 * Dispose ends the earlier loop.
 */
using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// 链式定时器：一串节点（距一轮开始的秒数 + 状态），从开始时间起按节点顺序推进 State。
    /// 设置了间隔时节点一轮一轮重复：一轮的长度是盖住全部节点的整数个间隔，轮数为 SetLoops 的值
    /// （0 为一直重复）；没有间隔时只有一轮。Start 按当前时间直接定位到所在的轮和节点，之后在框架的
    /// 计时器上等到每个节点的时间（再加 Offset 秒）调用处理函数。ConfigSkipNode：启动时已过的节点
    /// 只更新状态，不调用处理函数。
    /// </summary>
    public sealed class ChainTimer : IDisposable
    {
        private readonly List<(int Offset, int State)> m_Nodes = new List<(int, int)>();

        private Func<ChainTimer, ETTask> m_Handler;

        /// <summary>
        /// Start time of the first round, in the same seconds as DateMgr.Game.Now.
        /// </summary>
        private long m_Time;

        /// <summary>
        /// Round step in seconds; 0 or less means there is a single round.
        /// </summary>
        private long m_Interval;

        /// <summary>
        /// Number of rounds to run when an interval is set; 0 or less repeats without end (see
        /// LoopCount).
        /// </summary>
        private int m_Loops;

        private int m_Offset;

        private bool m_Debug;

        private bool m_SkipLoop;

        public bool SkipLoop => m_SkipLoop;

        private bool m_SkipNode;

        /// <summary>
        /// Raised by each Start and by Dispose; a RunAsync loop holding an older value stops at its
        /// next check.
        /// </summary>
        private int m_Version;

        /// <summary>
        /// 当前轮次（从 0 起）。
        /// </summary>
        private int m_Loop;

        /// <summary>
        /// 当前节点下标（-1 为还未到第一个节点）。
        /// </summary>
        private int m_Node = -1;

        public string Name { get; private set; }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// 当前节点的状态（还未到第一个节点时为 0）。
        /// </summary>
        public int State => m_Node >= 0 ? m_Nodes[m_Node].State : 0;

        /// <summary>
        /// 当前一轮的开始时间。
        /// </summary>
        public long StartTime => m_Time + m_Loop * Period;

        /// <summary>
        /// 上一轮的开始时间（第一轮时为开始时间）。
        /// </summary>
        public long PrevLoopsTime => m_Time + Math.Max(0, m_Loop - 1) * Period;

        public string StartTimeDesc => DateMgr.Game.GetTimeDesc(StartTime, "yyyy-MM-dd HH:mm:ss");

        public static ChainTimer Create(string name)
        {
            return new ChainTimer { Name = name };
        }

        /// <summary>
        /// 开始时间，格式 yyyyMMddHHmmss（游戏时区）。
        /// </summary>
        public ChainTimer SetTime(string time)
        {
            return SetTime(DateMgr.Game.GetTime(time, "yyyyMMddHHmmss"));
        }

        public ChainTimer SetTime(string time, int? loops)
        {
            return SetTime(DateMgr.Game.GetTime(time, "yyyyMMddHHmmss"), loops);
        }

        public ChainTimer SetTime(long time)
        {
            m_Time = time;
            return this;
        }

        /// <summary>
        /// 开始时间和轮数（null 不改轮数）。
        /// </summary>
        public ChainTimer SetTime(long time, int? loops)
        {
            m_Time = time;
            if (loops.HasValue)
            {
                m_Loops = loops.Value;
            }
            return this;
        }

        /// <summary>
        /// 两轮之间的间隔。
        /// </summary>
        public ChainTimer SetInterval(int value, TimeUnitType unit)
        {
            switch (unit)
            {
                case TimeUnitType.Second: m_Interval = value; break;
                case TimeUnitType.Minute: m_Interval = value * 60L; break;
                case TimeUnitType.Hour: m_Interval = value * (long)DateMgr.SECONDS_OF_HOUR; break;
                case TimeUnitType.Week: m_Interval = value * 7L * DateMgr.SECONDS_OF_DAY; break;
                // Day, and any other unit, falls to this branch as whole days.
                default: m_Interval = value * (long)DateMgr.SECONDS_OF_DAY; break;
            }
            return this;
        }

        /// <summary>
        /// 轮数（设置了间隔时 0 为一直重复）。
        /// </summary>
        public ChainTimer SetLoops(int loops)
        {
            m_Loops = loops;
            return this;
        }

        public ChainTimer AddNode(int offset, int state)
        {
            m_Nodes.Add((offset, state));
            return this;
        }

        /// <summary>
        /// 在上一个节点之后 interval 秒加一个节点，状态为上一个节点的状态加一。
        /// </summary>
        public ChainTimer AppendNode(int interval)
        {
            // With no nodes yet the base is (0, 0), so AppendNode(30) adds a node at 30 s with
            // state 1.
            var last = m_Nodes.Count > 0 ? m_Nodes[m_Nodes.Count - 1] : (0, 0);
            return AddNode(last.Item1 + interval, last.Item2 + 1);
        }

        public ChainTimer AppendNode(int interval, int state)
        {
            int last = m_Nodes.Count > 0 ? m_Nodes[m_Nodes.Count - 1].Offset : 0;
            return AddNode(last + interval, state);
        }

        public ChainTimer SetHandler(Action<ChainTimer> handler)
        {
            m_Handler = timer =>
            {
                handler(timer);
                return ETTask.CompletedTask;
            };
            return this;
        }

        public ChainTimer SetHandler(Func<ChainTimer, ETTask> handler)
        {
            m_Handler = handler;
            return this;
        }

        /// <summary>
        /// 处理函数比节点时间晚 seconds 秒调用。
        /// </summary>
        public ChainTimer SetOffset(int seconds)
        {
            m_Offset = seconds;
            return this;
        }

        public ChainTimer ConfigDebug(bool debug = true)
        {
            m_Debug = debug;
            return this;
        }

        public ChainTimer ConfigSkipLoop(bool skip = true)
        {
            m_SkipLoop = skip;
            return this;
        }

        public ChainTimer ConfigSkipNode(bool skip = true)
        {
            m_SkipNode = skip;
            return this;
        }

        /// <summary>
        /// Without an interval there is one round; with one, there are m_Loops rounds, or
        /// int.MaxValue when m_Loops is 0 or less.
        /// </summary>
        private int LoopCount => m_Interval <= 0 ? 1 : m_Loops > 0 ? m_Loops : int.MaxValue;

        /// <summary>
        /// 一轮的长度：盖住最后一个节点的整数个间隔（没有间隔为 0）。
        /// </summary>
        private long Period
        {
            get
            {
                if (m_Interval <= 0)
                {
                    return 0;
                }
                long last = 0;
                foreach (var node in m_Nodes)
                {
                    last = Math.Max(last, node.Offset);
                }
                // Rounds the latest offset up to a whole number of intervals, at least one. Nodes
                // at 0, 90 and 150 with a 60 s interval give (150 + 59) / 60 = 3 intervals, so 180
                // s; nodes all at 0 still give 60 s.
                return Math.Max(1, (last + m_Interval - 1) / m_Interval) * m_Interval;
            }
        }

        private long NodeTime(int loop, int node)
        {
            return m_Time + loop * Period + m_Nodes[node].Offset;
        }

        /// <summary>
        /// 当前节点的时间（还未到第一个节点时为当前一轮的开始时间）。
        /// </summary>
        public long GetNodeTime()
        {
            return m_Node >= 0 ? NodeTime(m_Loop, m_Node) : StartTime;
        }

        public string GetNodeTimeDesc()
        {
            return DateMgr.Game.GetTimeDesc(GetNodeTime(), "yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 当前一轮中状态为 state 的节点时间（没有为 0）。
        /// </summary>
        public long GetStateTime(int state)
        {
            for (int i = 0; i < m_Nodes.Count; i++)
            {
                // Only the first node with this state counts, and its time is taken in the current
                // round.
                if (m_Nodes[i].State == state)
                {
                    return NodeTime(m_Loop, i);
                }
            }
            return 0;
        }

        /// <summary>
        /// 当前节点已到达（或越过）状态为 state 的节点。
        /// </summary>
        public bool IsGreaterOrEqual(int state)
        {
            for (int i = 0; i < m_Nodes.Count; i++)
            {
                if (m_Nodes[i].State == state)
                {
                    // Compares positions in the node list, not states or times.
                    return m_Node >= i;
                }
            }
            return false;
        }

        /// <summary>
        /// 时间 time 所在的轮和节点（节点 -1 为还未到第一个节点）。
        /// </summary>
        private (int Loop, int Node) Locate(long time)
        {
            long period = Period;
            int loop = 0;
            // Before the start time, or without an interval, round 0 is used, so nodes that are
            // still ahead leave node at -1.
            if (period > 0 && time >= m_Time)
            {
                // Clamped to the last allowed round, so after the final round the timer stays on
                // that round's nodes.
                loop = (int)Math.Min((time - m_Time) / period, LoopCount - 1);
            }
            int node = -1;
            for (int i = 0; i < m_Nodes.Count; i++)
            {
                if (NodeTime(loop, i) <= time)
                {
                    node = i;
                }
            }
            // Inside a later round but before its first node, the timer is still on the last node
            // of the previous round. With an interval of 60, nodes at 10 and 40, and time T+65,
            // round 1 has its nodes at T+70 and T+100, so the result is (0, 1).
            if (node < 0 && loop > 0)
            {
                return (loop - 1, m_Nodes.Count - 1);
            }
            return (loop, node);
        }

        /// <summary>
        /// 距开始 offset 秒时所在节点的状态。
        /// </summary>
        public int FindState(int offset)
        {
            if (m_Nodes.Count == 0)
            {
                return 0;
            }
            var (_, node) = Locate(m_Time + offset);
            return node >= 0 ? m_Nodes[node].State : 0;
        }

        /// <summary>
        /// 按当前时间定位节点，然后在计时器上推进。
        /// </summary>
        public void Start()
        {
            if (IsDisposed || m_Nodes.Count == 0)
            {
                return;
            }
            // The new version makes any loop left from an earlier Start return instead of firing
            // as well.
            int version = ++m_Version;
            (m_Loop, m_Node) = Locate(DateMgr.Game.Now - m_Offset);
            // The node already reached is handled at once unless skipping is configured; -1 means
            // no node has been reached yet.
            if (m_Node >= 0 && !m_SkipNode)
            {
                Invoke();
            }
            RunAsync(version).Forget();
        }

        /// <summary>
        /// 从保存的进度接着走：保存的是这一轮（开始时间 version）已处理的状态 state 时，不再重复当前节点。
        /// </summary>
        public void Start(long version, int state)
        {
            if (IsDisposed || m_Nodes.Count == 0)
            {
                return;
            }
            var (loop, node) = Locate(DateMgr.Game.Now - m_Offset);
            // The saved progress counts as done only when its version equals this round's start
            // time and its state equals the current node's state.
            bool done = node >= 0 && version == m_Time + loop * Period && state == m_Nodes[node].State;
            bool skip = m_SkipNode;
            // Skipping is forced only for this Start, and the configured setting is restored
            // afterwards.
            m_SkipNode = skip || done;
            Start();
            m_SkipNode = skip;
        }

        private async ETVoid RunAsync(int version)
        {
            while (version == m_Version)
            {
                int loop = m_Loop;
                int node = m_Node + 1;
                // Past the last node, the next target is node 0 of the following round.
                if (node >= m_Nodes.Count)
                {
                    loop++;
                    node = 0;
                }
                // Ends after the last round; without an interval that is right after the final
                // node.
                if (loop >= LoopCount)
                {
                    return;
                }
                long time = NodeTime(loop, node) + m_Offset;
                while (version == m_Version && DateMgr.Game.Now < time)
                {
                    // Sleeps at most 60 seconds at a time and then re-reads the clock and the
                    // version, so a Dispose or a clock change is noticed within a minute.
                    await TimerComponent.Instance.WaitAsync(Math.Min(time - DateMgr.Game.Now, 60) * 1000);
                }
                // A Start or Dispose during the wait ends this loop before it moves the position.
                if (version != m_Version)
                {
                    return;
                }
                // The position moves before the call so that the handler reads the new State and
                // node time.
                m_Loop = loop;
                m_Node = node;
                Invoke();
            }
        }

        private void Invoke()
        {
            if (m_Debug)
            {
                Log.Debug($"{Name} state {State} at {GetNodeTimeDesc()}");
            }
            if (m_Handler == null)
            {
                return;
            }
            try
            {
                // The handler's task is not awaited here; an exception thrown from the call is
                // logged instead of ending RunAsync.
                m_Handler(this).Coroutine();
            }
            catch (Exception e)
            {
                Log.Error($"{Name}: {e}");
            }
        }

        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            IsDisposed = true;
            // Raising the version stops a running RunAsync at its next check, and the handler
            // reference is dropped.
            ++m_Version;
            m_Handler = null;
        }
    }
}
