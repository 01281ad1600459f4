using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// Counts the store operations in flight (Mongo.DBProxy); Unload waits until they have ended,
    /// so writes that services started on their way out reach the database.
    /// </summary>
    public class DBProxyComponent : SingleComponent<DBProxyComponent>
    {
        private int m_Running;
        private readonly List<ETTask> m_Waiters = new List<ETTask>();

        public void Begin()
        {
            m_Running++;
        }

        public void End()
        {
            if (--m_Running > 0)
                return;
            ETTask[] waiters = m_Waiters.ToArray();
            m_Waiters.Clear();
            foreach (ETTask waiter in waiters)
                waiter.SetResult();
        }

        public async ETTask Unload()
        {
            if (m_Running > 0)
            {
                ETTask waiter = ETTask.Create();
                m_Waiters.Add(waiter);
                await waiter;
            }
            Log.Event("DBProxy unloaded");
        }
    }
}
