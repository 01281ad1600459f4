using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// The keyed entities of one kind that a domain owns, saved under the domain's DataKey with one
    /// field per entity index. Construct makes the entity of the right class for an index.
    /// </summary>
    public abstract class DContainer
    {
        protected readonly DDomain m_Domain;

        protected readonly Dictionary<string, DEntity> m_Entities = new Dictionary<string, DEntity>();

        /// <summary>
        /// Indices removed since the last export.
        /// </summary>
        private readonly HashSet<string> m_Removed = new HashSet<string>();

        public DDomain Domain => m_Domain;

        /// <summary>
        /// The indices removed since the last flush.
        /// </summary>
        internal ICollection<string> Removed => m_Removed;

        public abstract string DataKey { get; }

        /// <summary>
        /// A copy of data that another server owns: the flush handlers do not write it.
        /// </summary>
        public bool IsReplica { get; }

        public int Count => m_Entities.Count;

        public ICollection<string> Keys => m_Entities.Keys;

        public ICollection<DEntity> Values => m_Entities.Values;

        protected DContainer(DDomain domain, bool isReplica = false)
        {
            m_Domain = domain;
            IsReplica = isReplica;
            domain.Add(this);
        }

        protected abstract DEntity Construct(string index, DData db, bool isDirty);

        /// <summary>
        /// Publishes this container's flush event with its changed entities.
        /// </summary>
        protected internal abstract ETTask OnFlush(DData dirty);

        public bool Contains(string index) => m_Entities.ContainsKey(index);

        public bool Contains(int id) => Contains(id.ToString());

        public DEntity Query(string index)
        {
            m_Entities.TryGetValue(index, out DEntity entity);
            return entity;
        }

        public T Query<T>(string index) where T : DEntity => Query(index) as T;

        public T Query<T>(int id) where T : DEntity => Query<T>(id.ToString());

        public DEntity Get(string index) => Query(index);

        public DEntity Get(int id) => Query(id.ToString());

        public T Get<T>(int id) where T : DEntity => Query<T>(id.ToString());

        public T QueryOrNew<T>(int id) where T : DEntity
        {
            string index = id.ToString();
            return Query<T>(index) ?? New(index, new DData()) as T;
        }

        /// <summary>
        /// A new entity under index (replacing one that is there), saved with the next flush.
        /// </summary>
        public DEntity New(string index, DData data)
        {
            DEntity entity = Construct(index, data, true);
            if (entity == null)
                return null;
            m_Entities[index] = entity;
            m_Removed.Remove(index);
            entity.Init();
            return entity;
        }

        /// <summary>
        /// The removed entity, or null when there was none under index.
        /// </summary>
        public DEntity Remove(string index)
        {
            if (!m_Entities.Remove(index, out DEntity entity))
                return null;
            m_Removed.Add(index);
            return entity;
        }

        public void Clear()
        {
            foreach (string index in new List<string>(m_Entities.Keys))
                Remove(index);
        }

        /// <summary>
        /// Index → whole entity data of every entity.
        /// </summary>
        public DData GetReadOnlyData()
        {
            DData data = new DData(m_Entities.Count);
            foreach (KeyValuePair<string, DEntity> pair in m_Entities)
                data.Set(pair.Key, pair.Value.GetReadOnlyData());
            return data;
        }

        /// <summary>
        /// Index → whole data of each changed entity, null for a removed one; null when nothing
        /// changed. Everything counts as saved afterwards.
        /// </summary>
        public DData ExportToSync()
        {
            DData dirty = null;
            foreach (KeyValuePair<string, DEntity> pair in m_Entities)
            {
                if (!pair.Value.IsDirty)
                    continue;
                (dirty ??= new DData()).Set(pair.Key, pair.Value.GetReadOnlyData());
                pair.Value.ClearDirty();
            }
            foreach (string index in m_Removed)
                (dirty ??= new DData()).Set(index, null);
            m_Removed.Clear();
            return dirty;
        }

        /// <summary>
        /// Takes the entities as loaded from the store (index → entity data); none is dirty.
        /// </summary>
        public void Restore(DData data)
        {
            m_Entities.Clear();
            m_Removed.Clear();
            if (data == null)
                return;
            foreach (KeyValuePair<string, object> pair in data)
            {
                DEntity entity = Construct(pair.Key, pair.Value as DData ?? new DData(), false);
                if (entity != null)
                    m_Entities[pair.Key] = entity;
            }
            foreach (DEntity entity in m_Entities.Values)
                entity.Init();
        }
    }
}
