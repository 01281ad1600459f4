using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// Runs several tasks at once: Add them, then await Run, which ends when all have ended (the
    /// first fault is thrown then).
    /// </summary>
    public sealed class MultiTask : IDisposable
    {
        private readonly List<ETTask> m_Tasks = new List<ETTask>();

        public static MultiTask Create() => new MultiTask();

        public void Add(ETTask task)
        {
            m_Tasks.Add(task);
        }

        public async ETTask Run()
        {
            Exception fault = null;
            foreach (ETTask task in m_Tasks)
            {
                try
                {
                    await task;
                }
                catch (Exception e)
                {
                    fault ??= e;
                }
            }
            m_Tasks.Clear();
            if (fault != null)
                throw fault;
        }

        public void Dispose()
        {
            m_Tasks.Clear();
        }
    }
}
