using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// A keyed record inside a DContainer (an item, a hero, a theme…), saved as a whole under its
    /// index. OnCreated runs at construction (the stored data is there already); Init runs once
    /// the container holds it.
    /// </summary>
    public abstract class DEntity : DDirtyObject
    {
        protected DContainer m_Container;

        public DContainer Container => m_Container;

        public DDomain Domain => m_Container.Domain;

        protected DEntity(DContainer container, string index, DData db, bool isDirty) : base(index, db, isDirty)
        {
            m_Container = container;
            OnCreated();
        }

        protected virtual void OnCreated()
        {
        }

        public virtual void Init()
        {
        }

        /// <summary>
        /// Takes new values: incremental sets the given keys only, otherwise the data replaces the
        /// whole record (keys it lacks are removed).
        /// </summary>
        public void Refresh(DData data, bool incremental)
        {
            OnRefresh(data, incremental);
        }

        protected virtual void OnRefresh(DData data, bool incremental)
        {
            if (!incremental)
            {
                foreach (string key in new List<string>(DB.Keys))
                    if (!data.ContainsKey(key))
                        Remove(key);
            }
            foreach (KeyValuePair<string, object> pair in data)
                Set(pair.Key, pair.Value);
        }
    }
}
