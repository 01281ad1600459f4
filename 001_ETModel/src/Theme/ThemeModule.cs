/*
 * Keeps the server-wide working data for one theme type, with one entry per theme id, each tied to
 * the period start time it belongs to. Start creates or keeps an entry, and Stop removes it.
 * SaveAsync writes the whole map to one common Redis key, and only when an entry is dirty or
 * something was removed. RestoreAsync replaces memory with what Redis holds.
 */
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// 活动模块：一类活动（ThemesConfig.Type）的全服数据。每个开启中的活动一份工作数据（按活动编号，
    /// 属于活动的某一期 StartTime），整体保存在公共 Redis 的 "theme:module:类型" 下。
    /// </summary>
    public class ThemeModule
    {
        public const string KEY_PREFIX = "theme:module:";

        /// <summary>
        /// Maps a theme id to the data for its current period; a new period replaces the earlier
        /// entry rather than sitting beside it.
        /// </summary>
        protected readonly Dictionary<int, ThemeModuleData> m_Datas = new Dictionary<int, ThemeModuleData>();

        public string Type { get; }

        public string RedisKey => KEY_PREFIX + Type;

        public ThemeModule(string type)
        {
            Type = type;
        }

        /// <summary>
        /// Subclasses override this so that Start and RestoreAsync build their own data type.
        /// </summary>
        protected virtual ThemeModuleData CreateData(int id, long startTime, DData db)
        {
            return new ThemeModuleData(id, startTime, db);
        }

        /// <summary>
        /// 活动 id 第 startTime 期的数据；没有或属于别的期时为 null。
        /// </summary>
        public ThemeModuleData Get(int id, long startTime)
        {
            // An entry from an earlier period reads as null here; for example, data with StartTime
            // 100 asked for with 200.
            if (m_Datas.TryGetValue(id, out ThemeModuleData data) && data.StartTime == startTime)
            {
                return data;
            }
            return null;
        }

        /// <summary>
        /// 活动 id 当前的工作数据。
        /// </summary>
        public ThemeModuleData GetWorking(int id)
        {
            m_Datas.TryGetValue(id, out ThemeModuleData data);
            return data;
        }

        /// <summary>
        /// 活动开启：沿用同一期的数据，否则换成新一期的空数据。
        /// </summary>
        public void Start(int id, long startTime)
        {
            // For the same period (for example after RestoreAsync) the existing data is kept.
            // Otherwise the entry is replaced and marked dirty, so the next save records the new
            // period.
            if (Get(id, startTime) == null)
            {
                m_Datas[id] = CreateData(id, startTime, new DData());
                m_Datas[id].IsDirty = true;
            }
        }

        /// <summary>
        /// 活动关闭：丢弃它的工作数据。
        /// </summary>
        public void Stop(int id)
        {
            if (m_Datas.Remove(id))
            {
                // A removal leaves no dirty entry behind, so this flag is what makes the next save
                // rewrite Redis without the stopped theme.
                m_Removed = true;
            }
        }

        private bool m_Removed;

        public void Clear()
        {
            // Resets each entry's DB but keeps the entries and their periods.
            foreach (ThemeModuleData data in m_Datas.Values)
            {
                data.Clear();
            }
        }

        public void Save()
        {
            SaveAsync().Coroutine();
        }

        /// <summary>
        /// 有变化时把全部工作数据写回 Redis。
        /// </summary>
        public async ETTask SaveAsync()
        {
            bool dirty = m_Removed;
            foreach (ThemeModuleData data in m_Datas.Values)
            {
                dirty |= data.IsDirty;
            }
            // Returning early when Redis is absent leaves the flags set, so a later save still
            // writes.
            if (!dirty || Redis.COMMON == null)
            {
                return;
            }
            DData all = new DData(m_Datas.Count);
            foreach (KeyValuePair<int, ThemeModuleData> pair in m_Datas)
            {
                all.SetData(pair.Key.ToString(), pair.Value.Export());
                // Flags are cleared before the await, so changes made while the write is pending
                // mark entries dirty again.
                pair.Value.IsDirty = false;
            }
            m_Removed = false;
            await Redis.COMMON.SafeSaveDDataAsync(RedisKey, all);
        }

        public async ETTask RestoreAsync()
        {
            // Memory is emptied first, so a missing Redis connection or Redis key leaves the
            // module empty rather than stale.
            m_Datas.Clear();
            if (Redis.COMMON == null)
            {
                return;
            }
            DData all = await Redis.COMMON.LoadDDataAsync(RedisKey);
            if (all == null)
            {
                return;
            }
            foreach (KeyValuePair<string, object> pair in all)
            {
                // Entries whose key is not an int, or whose value is not a DData, are skipped; st
                // and db match the keys Export writes.
                if (pair.Value is DData db && int.TryParse(pair.Key, out int id))
                {
                    m_Datas[id] = CreateData(id, db.QueryLong("st"), db.QueryData("db", true));
                }
            }
        }
    }

    /// <summary>
    /// 一个活动一期的全服数据。
    /// </summary>
    public class ThemeModuleData
    {
        public int ThemeId { get; }

        public long StartTime { get; }

        public DData DB { get; private set; }

        public bool IsDirty;

        public ThemeModuleData(int themeId, long startTime, DData db)
        {
            ThemeId = themeId;
            StartTime = startTime;
            DB = db;
        }

        public void Clear()
        {
            // Assigns a new DData instead of emptying the old one, so earlier references to DB
            // keep their contents.
            DB = new DData();
            IsDirty = true;
        }

        public DData Export()
        {
            return new DData("st", StartTime, "db", DB);
        }
    }
}
