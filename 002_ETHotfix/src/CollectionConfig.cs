/*
 * Holds the collection item table and the lookups built over it. Once rows load, OnInitialized
 * walks every row that is not Disable and indexes it by quality, by attribute name, by condition
 * string and by parsed GlobalAttrRequire. It resolves attribute ids through
 * CollectionAttrConfigCategory, which therefore has to be loaded first. The Get methods answer
 * from those indexes, mostly returning the stored collections themselves or null on a miss.
 * GetCountCheckLimit further filters by shop step and item availability. CollectionConfig supplies
 * per-row data, a star cap and a packed id/star encoding.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute((int)EConfigType.Necessary)]
    public class CollectionConfigCategory: ACategory<CollectionConfig>
    {
        /// <summary>
        /// Number of enabled collections per quality. It is kept in step with m_QualityCollections
        /// because both are filled in the same pass.
        /// </summary>
        private Dictionary<int, int> m_Count;
        
        /// <summary>
        /// Maps an attribute name to the ids of collections that carry it in BaseAttr or FixedAttr.
        /// An id repeats if the attribute appears more than once for that collection.
        /// </summary>
        Dictionary<string, List<int>> m_Tiggers;
        
        /// <summary>
        /// Maps a Cond string to the ids of collections whose fixed attributes include a
        /// Condition-type entry with that Cond; each id is stored once per condition.
        /// </summary>
        Dictionary<string, List<int>> m_RTiggers;

        /// <summary>
        /// Maps a quality to the ids of its enabled collections, in the order the rows are
        /// enumerated.
        /// </summary>
        Dictionary<int, List<int>> m_QualityCollections;

        /// <summary>
        /// Maps a GlobalAttrRequire value to collection ids, using an inner dictionary as a set
        /// whose values are always true.
        /// </summary>
        Dictionary<int, Dictionary<int, bool>> m_AttrCollections;
        public static CollectionConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
			this.m_Count = new Dictionary<int, int>();
            this.m_Tiggers = new Dictionary<string, List<int>>();
            m_RTiggers = new Dictionary<string, List<int>>();
            m_QualityCollections = new Dictionary<int, List<int>>();
            m_AttrCollections = new Dictionary<int, Dictionary<int, bool>>();
            dict.Foreach((key, value) =>
            {
                CollectionConfig element = value;
                // Disabled rows are absent from every index, so counts and lookups never see them.
                if (element.Disable)
                {
                    return;
                }
                if (!m_Count.ContainsKey(element.Quality))
                {
                    m_Count[element.Quality] = 0;
                }
                ++m_Count[element.Quality];
                
                if (!m_QualityCollections.ContainsKey(element.Quality))
                {
                    m_QualityCollections.Add(element.Quality, new List<int>());
                }
                m_QualityCollections[element.Quality].Add(element.Id);

                // Condition attributes are indexed here by parsed enum value, and again by their
                // raw Cond string in the FixedAttr loop below.
                RefreshDData(element.FixedAttr, element.Id);

                // BaseAttr itself must be non-null for this foreach. Each id must resolve in
                // CollectionAttrConfigCategory, because the returned config is dereferenced
                // directly.
                foreach(int atr in element.BaseAttr)
                {
                    BaseAttrConfig e = CollectionAttrConfigCategory.Instance.Get(atr);
                    if (!this.m_Tiggers.ContainsKey(e.Attr))
                    {
                        this.m_Tiggers.Add(e.Attr, new List<int>());
                    }
                    this.m_Tiggers[e.Attr].Add(element.Id);
                }

                foreach (int atr in element.FixedAttr)
                {
                    // The as cast requires every fixed attribute to be a CollectionAttrConfig,
                    // because Type and Cond are read from it.
                    CollectionAttrConfig e = CollectionAttrConfigCategory.Instance.Get(atr) as CollectionAttrConfig;
                    if (!this.m_Tiggers.ContainsKey(e.Attr))
                    {
                        this.m_Tiggers.Add(e.Attr, new List<int>());
                    }

                    m_Tiggers[e.Attr].Add(element.Id);

                    if (e.Type == ArtifactAttrType.Condition)
                    {
                        if (!this.m_RTiggers.ContainsKey(e.Cond))
                        {
                            m_RTiggers.Add(e.Cond, new List<int>());
                        }

                        // Contains keeps each id unique in m_RTiggers, even when several fixed
                        // attributes share one condition.
                        if (!m_RTiggers[e.Cond].Contains(element.Id))
                        {
                            m_RTiggers[e.Cond].Add(element.Id);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Records id under every GlobalAttrRequire named by its Condition-type attributes; a null
        /// or empty array adds nothing.
        /// </summary>
        private void RefreshDData(int[] datas, int id)
        {
            if (datas == null || datas.Length == 0)
            {
                return;
            }

            for (int i = 0, count = datas.Length; i < count; i++)
            {
                CollectionAttrConfig cAttr = CollectionAttrConfigCategory.Instance.Get(datas[i]) as CollectionAttrConfig;
                if (cAttr.Type == ArtifactAttrType.Condition)
                {
                    // Enum.Parse accepts Cond only as a GlobalAttrRequire member name or a numeric
                    // string, and throws ArgumentException otherwise, including for an empty Cond.
                    int key = (int)Enum.Parse(typeof(GlobalAttrRequire), cAttr.Cond);
                    if (!m_AttrCollections.ContainsKey(key))
                    {
                        m_AttrCollections.Add(key, new Dictionary<int, bool>());
                    }

                    // Indexer assignment makes a repeated requirement on the same collection
                    // harmless.
                    m_AttrCollections[key][id] = true;
                }
            }
        }

        /// <summary>
        /// Returns the stored set itself, so callers share it. Returns null when no collection has
        /// that requirement.
        /// </summary>
        public Dictionary<int, bool> GetAttrCollections(int gaRequire)
        {
            if (m_AttrCollections.ContainsKey(gaRequire))
            {
                return m_AttrCollections[gaRequire];
            }
            return null;
        }

        /// <summary>
        /// Counts the enabled rows of a quality without applying the limit or availability filters;
        /// returns 0 for an unknown quality.
        /// </summary>
        public int GetCount(int quality)
        {
            if (this.m_Count.ContainsKey(quality))
            {
                return m_Count[quality];
            }
            return 0;
        }

        /// <summary>
        /// Counts the enabled collections of a quality after two filters. Suppose GetStep returns
        /// 1, so remnantPoolStep is 2. A Limit collection whose pool step is 3 is skipped, while
        /// one at step 2 passes on to the IsEnable check. Only entries that pass that check add to
        /// the result, and an unknown quality gives 0.
        /// </summary>
        public int GetCountCheckLimit(int quality, ETModel.Player player)
        {
            if (m_Count.ContainsKey(quality))
            {
                // 当前商店阶段
                int remnantPoolStep = RemnantPoolConfigCategory.Instance.GetStep(player.Daily.ServerDay, DateMgr.Game.Now) + 1;
                if (m_QualityCollections.ContainsKey(quality))
                {
                    int count = 0;
                    foreach (int id in this.m_QualityCollections[quality])
                    {
                        // 限定皮肤需要判断时间
                        if (Get(id).Type == CollectType.Limit)
                        {
                            int collectStep = RemnantPoolConfigCategory.Instance.GetCollectionInPool(id);
                            if (remnantPoolStep < collectStep)
                            {
                                continue;
                            }
                        }
                        
                        // 剔除过期的皮肤
                        if (ItemOpenConfigCategory.Instance.IsEnable(id, false))
                        {
                            count++;
                        }
                    }
                    
                    return count;
                }
            }
            return 0;
        }

        /// <summary>
        /// With Special, the stored list is returned as is, specials included, and it is shared
        /// with the index. Any other type, including the Common default, gets a new list without
        /// Special entries. Returns null for an unknown quality.
        /// </summary>
        public List<int> GetQualityCollections(int quality, CollectType collectType = CollectType.Common)
        {
            if (m_QualityCollections.ContainsKey(quality))
            {
                if (collectType == CollectType.Special)
                {
                    return m_QualityCollections[quality];
                }

                List<int> special = new List<int>();
                foreach (int cid in this.m_QualityCollections[quality])
                {
                    if (Get(cid).Type != CollectType.Special)
                    {
                        special.Add(cid);
                    }
                }
                return special;
            }
            return null;
        }

        /// <summary>
        /// tip is an attribute name. Returns the stored, shared list, or null when no collection
        /// carries that attribute.
        /// </summary>
        public List<int> GetTriggerCollections(string tip)
        {
            if (this.m_Tiggers.ContainsKey(tip))
            {
                return this.m_Tiggers[tip];
            }
            return null;
        }

        /// <summary>
        /// tip is the Cond string of a Condition-type fixed attribute. Returns the stored list, or
        /// null when nothing is indexed under it.
        /// </summary>
        public List<int> GetRTriggerCollections(string tip)
        {
            if (this.m_RTiggers.ContainsKey(tip))
            {
                return m_RTiggers[tip];
            }
            return null;
        }

        /// <summary>
        /// Validation runs per row and does not consult the indexes built in OnInitialized.
        /// </summary>
        public override void Validate()
        {
            foreach (var config in Values)
            {
                config.Validate();
            }
        }

        public override Type ConfigType
        {
			get
			{
                return typeof(CollectionConfig);
            }
        }

        public override string ConfigFile
        {
			get
			{
                return "Collection/CollectionConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
			Instance = this;
        }
    }

    public class CollectionConfig: DecomposeConfig
    {
        public const int MAX_FIGURE = 3;

        public string Name
        {
            get
            {
                Initialize();
                return this.m_Name;
            }
            protected set
            {
                this.m_Name = value;
            }
        }

        public int Quality
        {
            get
            {
                Initialize();
                return this.m_Quality;
            }
            protected set
            {
                this.m_Quality = value;
            }
        }

        public CollectType Type
        {
            get
            {
                Initialize();
                return this.m_Type;
            }
            protected set
            {
                this.m_Type = value;
            }
        }

        public int[] BaseAttr
        {
            get
            {
                Initialize();
                return this.m_BaseAttr;
            }
            protected set
            {
                this.m_BaseAttr = value;
            }
        }

        public int[] FixedAttr
        {
            get
            {
                Initialize();
                return this.m_FixedAttr;
            }
            protected set
            {
                this.m_FixedAttr = value;
            }
        }

        public bool Disable
        {
            get
            {
                Initialize();
                return this.m_Disable;
            }
            protected set
            {
                this.m_Disable = value;
            }
        }

        public int ReviewReplace
        {
            get
            {
                Initialize();
                return this.m_ReviewReplace;
            }
            protected set
            {
                this.m_ReviewReplace = value;
            }
        }

        /// <summary>
        /// DItem and DItemNum override DecomposeConfig members and load like the other columns.
        /// </summary>
        public override int DItem
        {
            get
            {
                Initialize();
                return this.m_DItem;
            }
            protected set
            {
                this.m_DItem = value;
            }
        }

        public override int DItemNum
        {
            get
            {
                Initialize();
                return this.m_DItemNum;
            }
            protected set
            {
                this.m_DItemNum = value;
            }
        }

        public bool IsThemeLimit
        {
            get
            {
                Initialize();
                return this.m_IsThemeLimit;
            }
            protected set
            {
                this.m_IsThemeLimit = value;
            }
        }

        /// <summary>
        /// Looks up each id in BaseAttr and FixedAttr through CollectionAttrConfigCategory.Get and
        /// skips null or empty arrays.
        /// </summary>
        public void Validate()
        {
            bool isSpecial = Type == CollectType.Special;
            
            if (BaseAttr != null && BaseAttr.Length > 0)
            {
                foreach(int atr in BaseAttr)
                {
                    BaseAttrConfig e = CollectionAttrConfigCategory.Instance.Get(atr);
                }
            }

            if (FixedAttr != null && FixedAttr.Length > 0)
            {
                foreach (int atr in FixedAttr)
                {
                    BaseAttrConfig e = CollectionAttrConfigCategory.Instance.Get(atr);
                }
            }
        }

        /// <summary>
        /// Calls to this method are compiled only where the GAMEDEBUG symbol is defined. Attributes
        /// recognised as player attributes are accepted. Any other attribute must exist in
        /// AttrConfig or ExtAttrConfig, or an error naming the item is logged.
        /// </summary>
        [Conditional("GAMEDEBUG")]
        private void CheckConfig()
        {
            if (BaseAttr != null)
            {
                foreach (int atr in BaseAttr)
                {
                    BaseAttrConfig e = CollectionAttrConfigCategory.Instance.Get(atr);
                    if (PlayerAttrConfigCategory.Instance.IsPlayerAttr(e.Attr))
                        continue;
                    AttrConfig o = AttrConfigCategory.Instance.GetConfig(e.Attr);
                    if (o == null)
                    {
                        if (ExtAttrConfigCategory.Instance.GetConfig(e.Attr) == null)
                            Log.Error($"{ItemHelper.Instance.GetItemName(Id)}基础属性【{e.Attr}】配置错误");
                        continue;
                    }
                }
            }

            if (FixedAttr != null)
            {
                foreach (int atr in FixedAttr)
                {
                    CollectionAttrConfig e = CollectionAttrConfigCategory.Instance.Get(atr) as CollectionAttrConfig;
                    if (PlayerAttrConfigCategory.Instance.IsPlayerAttr(e.Attr))
                        continue;
                    AttrConfig o = AttrConfigCategory.Instance.GetConfig(e.Attr);
                    // An attribute missing from AttrConfig skips the condition checks below, even
                    // when ExtAttrConfig knows it.
                    if (o == null)
                    {
                        if (ExtAttrConfigCategory.Instance.GetConfig(e.Attr) == null)
                            Log.Error($"{ItemHelper.Instance.GetItemName(Id)}属性【{e.Attr}】配置错误");
                        continue;
                    }

                    // A non-empty Cond must map to a non-None requirement in
                    // CollectionConditionConfigCategory and must have positive Require and Limit
                    // values. Each failing check logs its own error.
                    if (!string.IsNullOrEmpty(e.Cond))
                    {
                        GlobalAttrRequire cond = CollectionConditionConfigCategory.Instance.GetCollectionCondition(e.Cond);
                        if (cond == GlobalAttrRequire.None)
                        {
                            Log.Error($"{ItemHelper.Instance.GetItemName(Id)}条件属性【{e.Cond}】配置错误");
                        }

                        if (e.Require <= 0)
                        {
                            Log.Error($"{ItemHelper.Instance.GetItemName(Id)}条件属性未配置【Require】");
                        }
                        
                        if (e.Limit <= 0)
                        {
                            Log.Error($"{ItemHelper.Instance.GetItemName(Id)}条件属性未配置【Limit】");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Special collections have no stars. Others take MaxStar from the CollectionGrowConfig row
        /// for their quality, or 0 when that row is missing.
        /// </summary>
        public int GetMaxStar()
        {
            if (Type == CollectType.Special)
                return 0;
            return CollectionGrowConfigCategory.Instance.Get(Quality)?.MaxStar ?? 0;
        }

        /// <summary>
        /// Packs id into the low 16 bits and star above them: id 1001 with star 2 gives 1001 |
        /// 131072 = 132073. The id must stay within 0 to 65535, or its high bits mix into the star.
        /// </summary>
        public static int BuildFigure(int id, int star)
        {
            return id | (star << 16);
        }

        /// <summary>
        /// Reverses BuildFigure: 132073 &amp; 0xFFFF is 1001 and 132073 &gt;&gt; 16 is 2. The
        /// arithmetic shift keeps the sign, so a negative figure yields a negative star.
        /// </summary>
        public static (int id, int star) ParseFigure(int figure)
        {
            return (figure & 0xFFFF, figure >> 16);
        }

        public CollectionConfig()
        {
            m_HasBonus = false;
        }
protected string m_Name;
        protected int m_Quality;
        protected CollectType m_Type;
        protected int[] m_BaseAttr;
        protected int[] m_FixedAttr;
        protected bool m_Disable;
        protected int m_ReviewReplace;
        protected int m_DItem;
        protected int m_DItemNum;
        protected bool m_IsThemeLimit;
/// <summary>
/// Loads every column on the first call and returns the base initialization's result. Later calls
/// return false while m_Initialized is set.
/// </summary>
public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.m_Name = QueryString("Name");
            this.m_Quality = QueryInt("Quality");
            this.m_Type = QueryEnum<CollectType>("Type");
            this.m_BaseAttr = QueryIntArrayS("BaseAttr");
            this.m_FixedAttr = QueryIntArrayS("FixedAttr");
            this.m_Disable = QueryBoolean("Disable");
            this.m_ReviewReplace = QueryInt("ReviewReplace");
            this.DItem = QueryInt("DItem");
            this.DItemNum = QueryInt("DItemNum");
            this.m_IsThemeLimit = QueryBoolean("IsThemeLimit");
        }
    }
}
