using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class BattleServerComponentAwakeSystem : AwakeSystem<BattleServerComponent>
    {
        public override void Awake(BattleServerComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// The battle checks of a battle process. A check (from 8001) waits in a queue and is run when
    /// its turn comes, one per turn of the main loop. The next check is the one with the highest
    /// priority: its battle type's priority (8003) plus one for every aging interval (8004, in
    /// seconds; 0: no aging) it has waited; equal ones go in arrival order.
    /// </summary>
    public class BattleServerComponent : SingleComponent<BattleServerComponent>
    {
        private class Check
        {
            public long No;
            public DData Args;
            public BattleType BattleType;
            public long EnqueueTime;
            public ETTask<DData> Task;
        }

        private readonly List<Check> m_Queue = new List<Check>();
        private readonly Dictionary<int, int> m_Priorities = new Dictionary<int, int>();
        private long m_No;
        private bool m_Running;

        /// <summary>
        /// Seconds a check must wait to rise by one priority (0: checks do not age).
        /// </summary>
        public int PriorityAging { get; private set; }

        public int QueueCount => m_Queue.Count;

        /// <summary>
        /// The clock checks age by, in milliseconds.
        /// </summary>
        public Func<long> Now = () => Environment.TickCount64;

        public void Awake()
        {
            m_Queue.Clear();
            RunQueue().Coroutine();
        }

        public void SetBattlePriority(int battleType, int priority)
        {
            m_Priorities[battleType] = priority;
        }

        public void SetBattlePriorityAging(int second)
        {
            PriorityAging = Math.Max(0, second);
        }

        /// <summary>
        /// Queues a check; its result is only logged (a lazy check is answered at once).
        /// </summary>
        public void Enqueue(DData args)
        {
            Add(args, null);
        }

        /// <summary>
        /// Queues a check and waits for its result.
        /// </summary>
        public ETTask<DData> EnqueueTask(DData args)
        {
            ETTask<DData> task = ETTask<DData>.Create();
            Add(args, task);
            return task;
        }

        private void Add(DData args, ETTask<DData> task)
        {
            m_Queue.Add(new Check { No = ++m_No, Args = args, BattleType = GetBattleType(args), EnqueueTime = Now(), Task = task });
        }

        /// <summary>
        /// The battle type of a check: its "battleType", else its "type" (story); a log's "type" is
        /// its battle type, so a log sent back runs its mode again. ServerCheckType's story, tower
        /// and PVP are the battle types Normal, Tower and PVE (1–3).
        /// </summary>
        public static BattleType GetBattleType(DData args)
        {
            int battleType = args.QueryInt("battleType", args.QueryInt("type"));
            return battleType > 0 ? (BattleType)battleType : BattleType.Normal;
        }

        public int GetPriority(BattleType battleType)
        {
            return m_Priorities.TryGetValue((int)battleType, out int priority) ? priority : 0;
        }

        private long GetPriority(Check check, long now)
        {
            long priority = GetPriority(check.BattleType);
            if (PriorityAging > 0)
            {
                priority += (now - check.EnqueueTime) / (PriorityAging * 1000L);
            }
            return priority;
        }

        /// <summary>
        /// Takes the check whose turn it is out of the queue (null when it is empty).
        /// </summary>
        private Check Dequeue()
        {
            if (m_Queue.Count == 0)
            {
                return null;
            }
            long now = Now();
            Check next = m_Queue[0];
            long nextPriority = GetPriority(next, now);
            for (int i = 1; i < m_Queue.Count; i++)
            {
                long priority = GetPriority(m_Queue[i], now);
                if (priority > nextPriority)
                {
                    next = m_Queue[i];
                    nextPriority = priority;
                }
            }
            m_Queue.Remove(next);
            return next;
        }

        /// <summary>
        /// Runs the next queued check; false when the queue is empty.
        /// </summary>
        public bool RunNext()
        {
            Check check = Dequeue();
            if (check == null)
            {
                return false;
            }
            DData result;
            try
            {
                result = Run(check.Args);
            }
            catch (Exception e)
            {
                Log.Error(e);
                result = null;
            }
            if (check.Task != null)
            {
                check.Task.SetResult(result);
            }
            else
            {
                Log.Info($"battle check {check.BattleType}: iswin={result?.QueryBoolean("iswin")}");
            }
            return true;
        }

        private async ETVoid RunQueue()
        {
            if (m_Running)
            {
                return;
            }
            m_Running = true;
            try
            {
                while (!IsDisposed)
                {
                    if (!RunNext())
                    {
                        await TimerComponent.Instance.WaitAsync(10);
                    }
                    else
                    {
                        await TimerComponent.Instance.WaitAsync(0);
                    }
                }
            }
            finally
            {
                m_Running = false;
            }
        }

        /// <summary>
        /// Runs a check at the next turn of the main loop, outside the queue (the balance test's
        /// way), and returns its result: between two such checks the process serves its messages
        /// and its console.
        /// </summary>
        public async ETTask<DData> DoCheck(DData data, bool isQueue)
        {
            if (isQueue)
            {
                return await EnqueueTask(data);
            }
            await TimerComponent.Instance.WaitAsync(0);
            return Run(data);
        }

        /// <summary>
        /// One battle from a check: the field of its type runs it from end to end.
        /// </summary>
        private DData Run(DData args)
        {
            BattleType battleType = GetBattleType(args);
            BaseBattleField field = SingleEntity<BattleMgr>.Instance.CreateField(battleType);
            try
            {
                return field.Start(args);
            }
            finally
            {
                field.Dispose();
            }
        }
    }
}
