using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ETModel
{
    /// <summary>
    /// A table: the rows of one data file (ConfigFile + ".bytes"), created as ConfigType and kept
    /// by Id. ConfigComponent creates it, calls BeginInit (reads the rows) and EndInit (publishes
    /// Instance), and once every table of the process is there, Initialize (the secondary indexes of
    /// OnInitialized).
    /// </summary>
    public abstract class ACategory
    {
        /// <summary>
        /// Rows loaded from ConfigFile are created as this type.
        /// </summary>
        public virtual Type ConfigType => null;

        /// <summary>
        /// Data file for this table, under the data folder without extension; by default the row
        /// class name.
        /// </summary>
        public virtual string ConfigFile => ConfigType?.Name;

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }

        /// <summary>
        /// Runs after every table is registered; returns the row count.
        /// </summary>
        public virtual int Initialize()
        {
            return 0;
        }

        public virtual void Validate()
        {
        }

        /// <summary>
        /// Reads the file again and rebuilds the rows and indexes of this one table.
        /// </summary>
        public void Reload()
        {
            BeginInit();
            EndInit();
            Initialize();
        }

        public abstract IConfig GetOne();

        public abstract IConfig TryGet(int id);

        public abstract IConfig[] GetAll();

        public abstract int MaxId { get; }
    }

    public abstract class ACategory<T> : ACategory where T : IConfig
    {
        protected Dictionary<int, T> dict = new Dictionary<int, T>();

        private int m_MaxId;

        public override int MaxId => m_MaxId;

        public override Type ConfigType => typeof(T);

        public int Count => dict.Count;

        public Dictionary<int, T>.ValueCollection Values => dict.Values;

        public Dictionary<int, T>.KeyCollection Keys => dict.Keys;

        public override void BeginInit()
        {
            Dictionary<int, T> rows = new Dictionary<int, T>();
            int maxId = 0;
            DData[] datas = ConfigHelper.GetDatas(ConfigFile, ".bytes");
            if (datas != null)
            {
                foreach (DData data in datas)
                {
                    T config = (T)Activator.CreateInstance(ConfigType);
                    config.m_Category = this;
                    config.Import(data);
                    if (rows.ContainsKey(config.Id))
                        throw new InvalidDataException($"config file {ConfigFile}.bytes: Id {config.Id} stands twice");
                    rows.Add(config.Id, config);
                    maxId = Math.Max(maxId, config.Id);
                }
            }
            dict = rows;
            m_MaxId = maxId;
        }

        public override int Initialize()
        {
            OnInitialized();
            return dict.Count;
        }

        protected virtual void OnInitialized()
        {
        }

        /// <summary>
        /// The row of id, or null.
        /// </summary>
        public T Get(int id)
        {
            dict.TryGetValue(id, out T config);
            return config;
        }

        /// <summary>
        /// The row of the highest Id, or null for an empty table.
        /// </summary>
        public T GetMax() => Get(m_MaxId);

        public bool Contains(int id) => dict.ContainsKey(id);

        public bool Exists(int id) => dict.ContainsKey(id);

        public override IConfig GetOne() => dict.Values.FirstOrDefault();

        public override IConfig TryGet(int id) => Get(id);

        public override IConfig[] GetAll() => dict.Values.Cast<IConfig>().ToArray();

        public T[] GetValues() => dict.Values.ToArray();
    }
}
