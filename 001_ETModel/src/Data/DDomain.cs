using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// The owner of a set of records (a role, a guild, the server, a gameplay): its objects and
    /// containers, each saved in Redis under GenerateKey(DataKey). FlushAsync hands every changed
    /// one to its flush event; LoadAsync reads them all back.
    /// </summary>
    public abstract class DDomain
    {
        private readonly Dictionary<string, DObject> m_Objects = new Dictionary<string, DObject>();

        private readonly Dictionary<string, DContainer> m_Containers = new Dictionary<string, DContainer>();

        public string DomainKey { get; protected set; }

        /// <summary>
        /// True while FlushAsync runs.
        /// </summary>
        public bool IsSaving { get; private set; }

        /// <summary>
        /// The store this domain's records live in.
        /// </summary>
        public abstract Redis Redis { get; }

        protected DDomain(string domainKey)
        {
            DomainKey = domainKey;
        }

        /// <summary>
        /// The key of a numbered child (a group, a slot) inside a record.
        /// </summary>
        public static string KEY(int index) => index.ToString();

        public string GenerateKey(string dataKey) => RedisConst.GenerateKey(DomainKey, dataKey);

        /// <summary>
        /// What changed and is not saved yet, for the client: the data key of each changed record
        /// with its data, and of each container with its changed entities (null for a removed one,
        /// as the flush writes it).
        /// </summary>
        public DData ExportToUpdate()
        {
            DData update = new DData();
            foreach (DObject obj in m_Objects.Values)
            {
                if (obj.IsDirty)
                    update.Set(obj.DataKey, obj.GetReadOnlyData());
            }
            foreach (DContainer container in m_Containers.Values)
            {
                DData changed = null;
                foreach (DEntity entity in container.Values)
                {
                    if (entity.IsDirty)
                        (changed ??= new DData()).Set(entity.Index, entity.GetReadOnlyData());
                }
                foreach (string index in container.Removed)
                    (changed ??= new DData()).Set(index, null);
                if (changed != null)
                    update.Set(container.DataKey, changed);
            }
            return update;
        }

        /// <summary>
        /// Every record's data (DataKey → data; a container's as index → entity data).
        /// </summary>
        public DData ExportAll()
        {
            DData data = new DData();
            foreach (DObject obj in m_Objects.Values)
                data.Set(obj.DataKey, obj.GetReadOnlyData());
            foreach (DContainer container in m_Containers.Values)
                data.Set(container.DataKey, container.GetReadOnlyData());
            return data;
        }

        internal void Add(DObject obj) => m_Objects[obj.DataKey] = obj;

        internal void Add(DContainer container) => m_Containers[container.DataKey] = container;

        public T GetDObject<T>(string dataKey) where T : DObject
        {
            m_Objects.TryGetValue(dataKey, out DObject obj);
            return obj as T;
        }

        public T GetDContainer<T>(string dataKey) where T : DContainer
        {
            m_Containers.TryGetValue(dataKey, out DContainer container);
            return container as T;
        }

        /// <summary>
        /// Publishes the flush event of each object and container that changed. False (and
        /// nothing done) while another flush of this domain runs.
        /// </summary>
        public async ETTask<bool> FlushAsync()
        {
            if (IsSaving)
                return false;
            IsSaving = true;
            try
            {
                foreach (DObject obj in new List<DObject>(m_Objects.Values))
                {
                    DData dirty = obj.ExportToSync();
                    if (dirty != null)
                        await obj.OnFlush(dirty);
                }
                foreach (DContainer container in new List<DContainer>(m_Containers.Values))
                {
                    DData dirty = container.ExportToSync();
                    if (dirty != null)
                        await container.OnFlush(dirty);
                }
            }
            finally
            {
                IsSaving = false;
            }
            return true;
        }

        /// <summary>
        /// Reads every record of this domain from its store: DataKey → stored data (a record
        /// missing in the store is missing here).
        /// </summary>
        public async ETTask<DData> LoadAsync()
        {
            List<string> dataKeys = new List<string>(m_Objects.Keys);
            dataKeys.AddRange(m_Containers.Keys);
            string[] keys = dataKeys.ConvertAll(GenerateKey).ToArray();
            DData[] datas = await Redis.LoadDDatasAsync(keys);
            DData result = new DData(keys.Length);
            for (int i = 0; i < keys.Length; ++i)
                if (datas[i] != null)
                    result.Set(dataKeys[i], datas[i]);
            return result;
        }

        /// <summary>
        /// Takes loaded data (as LoadAsync gives it) into the records; nothing is dirty afterwards.
        /// </summary>
        public void Restore(DData data)
        {
            foreach (DObject obj in m_Objects.Values)
                obj.Restore(data.QueryData(obj.DataKey));
            foreach (DContainer container in m_Containers.Values)
                container.Restore(data.QueryData(container.DataKey));
        }

        /// <summary>
        /// Empties every record; the next flush removes the stored values.
        /// </summary>
        public void Clear()
        {
            foreach (DObject obj in m_Objects.Values)
                obj.Clear();
            foreach (DContainer container in m_Containers.Values)
                container.Clear();
        }
    }
}
