/*
 * Joins concurrent Wait calls on the same key into one run of the given function; the key's waiter
 * list exists only while that run is in flight, and later callers wait on it.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 按键执行的任务：Wait(key) 在该键没有任务在跑时启动一次，否则等待正在跑的那次结束
    /// </summary>
    public class KeyedTask
    {
        private readonly Func<string, ETTask> m_Run;
        private readonly Dictionary<string, List<ETTask>> m_Waiters = new Dictionary<string, List<ETTask>>();

        public KeyedTask(Func<string, ETTask> run)
        {
            m_Run = run;
        }

        public async ETTask Wait(string key)
        {
            if (m_Waiters.TryGetValue(key, out List<ETTask> waiters))
            {
                ETTask waiter = ETTask.Create();
                waiters.Add(waiter);
                await waiter;
                return;
            }

            m_Waiters[key] = waiters = new List<ETTask>();
            try
            {
                await m_Run(key);
            }
            finally
            {
                // Dropping the key before completing the waiters lets a resumed waiter start a
                // fresh run; the waiters finish even if the run throws, and only the first caller
                // sees that exception.
                m_Waiters.Remove(key);
                foreach (ETTask waiter in waiters)
                    waiter.SetResult();
            }
        }
    }
}
