using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// A record over a DData that remembers which keys changed since it was last saved. Getters
    /// give the default for a missing key; setters write the key and mark it dirty; list and array
    /// getters give the stored value (null when missing), so changing a returned list does not
    /// mark it: store it back with Set. ExportToSync hands the changed keys (a removed key as
    /// null) to the flush and starts clean again.
    /// </summary>
    public class DDirtyObject
    {
        protected string m_Index;

        private DData m_DB;

        /// <summary>
        /// Keys changed since the last export; null while none changed.
        /// </summary>
        private HashSet<string> m_DirtyKeys;

        /// <summary>
        /// Every key counts as changed (a new record, or one refreshed as a whole).
        /// </summary>
        private bool m_IsDirtyAll;

        public string Index => m_Index;

        public DData DB => m_DB;

        public bool IsDirty => m_IsDirtyAll || m_DirtyKeys != null;

        public DDirtyObject(string index, DData data, bool markAsDirty)
        {
            m_Index = index;
            m_DB = data ?? new DData();
            m_IsDirtyAll = markAsDirty;
        }

        #region Get

        public int GetInt(string key, int defaultValue = 0) => m_DB.QueryInt(key, defaultValue);

        public long GetLong(string key, long defaultValue = 0) => m_DB.QueryLong(key, defaultValue);

        public bool GetBoolean(string key, bool defaultValue = false) => m_DB.QueryBoolean(key, defaultValue);

        public string GetString(string key, string defaultValue = null) => m_DB.QueryString(key, defaultValue);

        public DData GetData(string key) => m_DB.QueryData(key);

        public DData[] GetDataArray(string key) => m_DB.QueryDataArray(key);

        public List<DData> GetDataList(string key) => m_DB.QueryDataList(key);

        public List<int> GetIntList(string key) => m_DB.QueryIntList(key);

        public List<long> GetLongList(string key) => m_DB.QueryLongList(key);

        public int[] GetIntArray(string key) => m_DB.QueryIntArray(key);

        public long[] GetLongArray(string key) => m_DB.QueryLongArray(key);

        #endregion

        #region Set

        public void Set(string key, object value)
        {
            m_DB.Set(key, value);
            SetDirty(key);
        }

        public void SetInt(string key, int value) => Set(key, value);

        public void SetLong(string key, long value) => Set(key, value);

        public void SetBoolean(string key, bool value) => Set(key, value);

        public void SetString(string key, string value) => Set(key, value);

        public void SetData(string key, DData value) => Set(key, value);

        /// <summary>
        /// Removes the key (saved as a removal); false when it was not there.
        /// </summary>
        public bool Remove(string key)
        {
            if (!m_DB.Remove(key))
                return false;
            SetDirty(key);
            return true;
        }

        /// <summary>
        /// Writes only a change: the default value is kept as a missing key. True when the stored
        /// value changed.
        /// </summary>
        public bool CompareSetInt(string key, int value, int defaultValue = 0)
        {
            return CompareSet(key, value, GetInt(key, defaultValue), value == defaultValue);
        }

        public bool CompareSetLong(string key, long value, long defaultValue = 0)
        {
            return CompareSet(key, value, GetLong(key, defaultValue), value == defaultValue);
        }

        public bool CompareSetBoolean(string key, bool value, bool defaultValue = false)
        {
            return CompareSet(key, value, GetBoolean(key, defaultValue), value == defaultValue);
        }

        private bool CompareSet(string key, object value, object current, bool isDefault)
        {
            if (isDefault)
                return Remove(key);
            if (m_DB.ContainsKey(key) && Equals(value, current))
                return false;
            Set(key, value);
            return true;
        }

        protected void SetDirty(string key)
        {
            (m_DirtyKeys ??= new HashSet<string>()).Add(key);
        }

        #endregion

        #region Sync

        /// <summary>
        /// The whole record as it is now, for sending; the caller must not change it.
        /// </summary>
        public DData GetReadOnlyData() => m_DB;

        /// <summary>
        /// The changed keys with their values (null for a removed key), or null when nothing
        /// changed; the record counts as saved afterwards.
        /// </summary>
        public DData ExportToSync()
        {
            if (!IsDirty)
                return null;
            DData dirty = new DData();
            if (m_IsDirtyAll)
            {
                foreach (KeyValuePair<string, object> pair in m_DB)
                    dirty.Set(pair.Key, pair.Value);
            }
            if (m_DirtyKeys != null)
            {
                foreach (string key in m_DirtyKeys)
                    dirty.Set(key, m_DB.Query(key));
            }
            ClearDirty();
            return dirty;
        }

        internal void ClearDirty()
        {
            m_IsDirtyAll = false;
            m_DirtyKeys = null;
        }

        /// <summary>
        /// Takes the data as loaded from the store: nothing is dirty afterwards.
        /// </summary>
        internal void Restore(DData data)
        {
            m_DB = data ?? new DData();
            ClearDirty();
        }

        /// <summary>
        /// Removes every key (each saved as a removal).
        /// </summary>
        public virtual void Clear()
        {
            foreach (string key in new List<string>(m_DB.Keys))
                Remove(key);
        }

        #endregion
    }
}
