/*
 * Stores one saved formation preset: edit version, schema version, active team count, an optional
 * name with a default-name number, tags, sort order, a draft flag, the last request id and a list
 * of team DData. PresetId is derived from the index and is not written under any key.
 */
using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// 玩家保存的编队预案。
    /// </summary>
    public class TeamPresetEns : IRoleEntity
    {
        /// <summary>
        /// 当前写入格式。
        /// 这不是玩家可见版本, 只用于在改存档结构时保留数据边界。
        /// </summary>
        public const int CurrentSchemaVersion = 2;

        /// <summary>
        /// 预案唯一Id
        /// </summary>
        public long PresetId { get; private set; }

        /// <summary>
        /// 玩家侧的编辑乐观锁
        /// </summary>
        public int Version
        {
            // Version ("v") is the edit counter used for optimistic locking. It is separate from
            // SchemaVersion ("sv"), which tracks the storage format.
            get { return GetInt("v"); }
            set { SetInt("v", value); }
        }

        /// <summary>
        /// 当前预案使用的数据格式版本。
        /// 遗留未保存版本等于零。
        /// </summary>
        public int SchemaVersion
        {
            // A value of 0 marks a preset saved before this field existed. CurrentSchemaVersion
            // (2) is the format new writes use.
            get { return GetInt("sv"); }
            set { SetInt("sv", value); }
        }

        /// <summary>
        /// 当前生效的编队行数。
        /// </summary>
        public int TeamCount
        {
            get { return GetInt("tc"); }
            set { SetInt("tc", value); }
        }

        /// <summary>
        /// 可选的自定义名字; 空名代表使用默认名。
        /// </summary>
        public string Name
        {
            // An empty Name falls back to the default name numbered by DefaultNameNo.
            get { return GetString("n"); }
            set { SetString("n", value); }
        }

        /// <summary>
        /// 没有自定义名字时使用的默认名序号。
        /// </summary>
        public int DefaultNameNo
        {
            get { return GetInt("dn"); }
            set { SetInt("dn", value); }
        }

        /// <summary>
        /// 玩家标签ID列表。
        /// </summary>
        public List<int> Tags
        {
            get { return GetIntList("tg"); }
            set { Set("tg", value); }
        }

        /// <summary>
        /// 列表排序序号。
        /// </summary>
        public int SortOrder
        {
            get { return GetInt("so"); }
            set { SetInt("so", value); }
        }

        /// <summary>
        /// 玩家自己的未确认更改
        /// </summary>
        public bool IsDraft
        {
            get { return GetBoolean("d"); }
            set { SetBoolean("d", value); }
        }

        /// <summary>
        /// 最近一次保存请求Id。
        /// </summary>
        public string LastRequestId
        {
            get { return GetString("rq"); }
            set { SetString("rq", value); }
        }

        /// <summary>
        /// 编队数组。
        /// </summary>
        public List<DData> Teams
        {
            get { return GetDataList("t"); }
            set { Set("t", value); }
        }

        /// <summary>
        /// Defaults the dirty flag to true by chaining to the four-argument constructor.
        /// </summary>
        public TeamPresetEns(DContainer container, string index, DData db) : this(container, index, db, true)
        {
        }

        public TeamPresetEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        protected override void OnCreated()
        {
            // PresetId comes from RadixHelper.UID(Index).
            PresetId = RadixHelper.UID(Index);
        }
    }
}
