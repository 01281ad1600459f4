/*
 * Holds one emblem upgrade cost row and its group wrapper. Each row carries Group, Name, Quality,
 * a Mat value and two consumed item id/count pairs; OnInitialized turns the numbered
 * ItemId/ItemNum columns into CostItems through BuildMultiCost. EmblemCostGroupConfig collects the
 * rows of one Group keyed by Mat and tracks the largest Mat seen, which
 * EmblemConfig.GetMaxMatCount returns.
 */
using ETModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// 紋章寶石升星config
    /// </summary>
    public class EmblemCostConfig : IConfig
    {
        /// <summary>
        /// 消耗列表，格式为List<ItemId, ItemNum>
        /// <para>根据字段ItemIdX,ItemNumX自动解析。</para>
        /// </summary>
        public List<(int, int)> CostItems;

        /// <summary>
        /// 組ID
        /// </summary>
        protected int m_Group;

        /// <summary>
        /// 道具名
        /// </summary>
        protected string m_Name;

        /// <summary>
        /// 品质
        /// </summary>
        protected int m_Quality;

        /// <summary>
        /// 星级
        /// </summary>
        protected int m_Mat;

        /// <summary>
        /// 消耗道具ID1
        /// </summary>
        protected int m_ItemId1;

        /// <summary>
        /// 消耗道具数量1
        /// </summary>
        protected int m_ItemNum1;

        /// <summary>
        /// 消耗道具ID2
        /// </summary>
        protected int m_ItemId2;

        /// <summary>
        /// 消耗道具数量2
        /// </summary>
        protected int m_ItemNum2;

        /// <summary>
        /// 组ID
        /// </summary>
        public int Group
        {
            get
            {
                Initialize();
                return m_Group;
            }
            protected set
            {
                m_Group = value;
            }
        }

        /// <summary>
        /// 道具名
        /// </summary>
        public string Name
        {
            get
            {
                Initialize();
                return m_Name;
            }
            protected set
            {
                m_Name = value;
            }
        }

        /// <summary>
        /// 品质
        /// </summary>
        public int Quality
        {
            get
            {
                Initialize();
                return m_Quality;
            }
            protected set
            {
                m_Quality = value;
            }
        }

        /// <summary>
        /// 星级
        /// </summary>
        public int Mat
        {
            // Mat is the key EmblemCostGroupConfig files this row under, and the value that the
            // amount argument of the cost lookups is matched against.
            get
            {
                Initialize();
                return m_Mat;
            }
            protected set
            {
                m_Mat = value;
            }
        }

        /// <summary>
        /// 消耗道具ID1
        /// </summary>
        public int ItemId1
        {
            get
            {
                Initialize();
                return m_ItemId1;
            }
            protected set
            {
                m_ItemId1 = value;
            }
        }

        /// <summary>
        /// 消耗道具数量1
        /// </summary>
        public int ItemNum1
        {
            get
            {
                Initialize();
                return m_ItemNum1;
            }
            protected set
            {
                m_ItemNum1 = value;
            }
        }

        /// <summary>
        /// 消耗道具ID2
        /// </summary>
        public int ItemId2
        {
            get
            {
                Initialize();
                return m_ItemId2;
            }
            protected set
            {
                m_ItemId2 = value;
            }
        }

        /// <summary>
        /// 消耗道具数量2
        /// </summary>
        public int ItemNum2
        {
            get
            {
                Initialize();
                return m_ItemNum2;
            }
            protected set
            {
                m_ItemNum2 = value;
            }
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // CostItems is rebuilt from the raw row data DB, not from the ItemId/ItemNum fields,
            // so it picks up further pairs when the row has ItemNum3, ItemNum4 and so on.
            CostItems = BuildMultiCost(DB);
        }

        /// <summary>
        /// Reads the pairs kamount+i and kclassId+i for i = 1, 2, 3 and onward, and returns them as
        /// (id, amount) tuples in index order.
        /// </summary>
        public static List<(int, int)> BuildMultiCost(DData data, string kclassId = "ItemId", string kamount = "ItemNum")
        {
            List<(int, int)> result = new List<(int, int)>();
            int i = 0;
            while (true)
            {
                i++;
                var kn = kamount + i.ToString();
                // Stops at the first index whose amount key is missing, so a gap ends the scan:
                // with ItemNum1 and ItemNum3 but no ItemNum2, only index 1 is read.
                if (!data.ContainsKey(kn))
                    break;
                int amount = data.QueryInt(kn);
                // An amount of 0 or less is logged and skipped, but the loop moves on to the next
                // index instead of stopping.
                if (amount <= 0)
                {
                    Log.Error($"消耗数量必须大于0：【{data}】");
                    continue;
                }

                // The id key is read without a ContainsKey check; only the amount key controls the
                // loop. A non-positive id is logged and its pair skipped. Worked case: ItemNum1=3,
                // ItemId1=7, ItemNum2=0 and no ItemNum3 give [(7, 3)].
                int classId = data.QueryInt(kclassId + i.ToString());
                if (classId <= 0)
                {
                    Log.Error($"消耗物品ID不能为空：【{data}】");
                    continue;
                }

                result.Add((classId, amount));
            }
            return result;
        }

        // AUTO GENERATED, DO NOT MODIFY MANUALLY
        public EmblemCostConfig()
        {
            m_HasBonus = false;
        }

        // AUTO GENERATED, DO NOT MODIFY MANUALLY
        public override bool Initialize()
        {
            if (m_Initialized)
                return false;

            InitializeGeneratedFields();

            return base.Initialize();
        }

        // AUTO GENERATED, DO NOT MODIFY MANUALLY
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
        {
            m_Group = QueryInt("Group");
            m_Name = QueryString("Name");
            m_Quality = QueryInt("Quality");
            m_Mat = QueryInt("Mat");
            m_ItemId1 = QueryInt("ItemId1");
            m_ItemNum1 = QueryInt("ItemNum1");
            m_ItemId2 = QueryInt("ItemId2");
            m_ItemNum2 = QueryInt("ItemNum2");
        }
    }

    /// <summary>
    /// Gathers the cost rows that share one Group value, keyed by Mat.
    /// </summary>
    public class EmblemCostGroupConfig
    {
        /// <summary>
        /// Largest Mat added so far; it starts at 0, so a group holding only rows with Mat 0 or
        /// below reports 0.
        /// </summary>
        public int MaxCount = 0;
        public Dictionary<int, EmblemCostConfig> Configs;

        public static EmblemCostGroupConfig Create(EmblemCostConfig cfg)
        {
            var egroup = new EmblemCostGroupConfig();
            egroup.Configs = new Dictionary<int, EmblemCostConfig>();
            egroup.AddConfig(cfg);
            return egroup;
        }

        public void AddConfig(EmblemCostConfig cfg)
        {
            // Add throws on a repeated Mat inside a group, so each (Group, Mat) pair must be
            // unique in the table.
            Configs.Add(cfg.Mat, cfg);
            if (cfg.Mat > MaxCount)
            {
                MaxCount = cfg.Mat;
            }
        }

        public EmblemCostConfig GetConfig(int amount)
        {
            EmblemCostConfig config;
            if (Configs.TryGetValue(amount, out config))
            {
                return config;
            }

            // Null for any Mat without a row, whether above MaxCount or in a gap below it.
            return null;
        }
    }
}
