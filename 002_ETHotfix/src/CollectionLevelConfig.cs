/*
 * Defines upgrade cost tiers for collections. Each row covers an inclusive level range and a star
 * for one quality. On load, the category groups rows by Quality into CollectionLevelGroupConfig
 * objects. Callers fetch a group by quality and then pick a row by level or by star. Each row
 * computes its gold cost from the level with a linear formula and its item cost with a stepped
 * one.
 */
using ETModel;
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    [ConfigAttribute((int)EConfigType.Necessary)]
    public class CollectionLevelConfigCategory: ACategory<CollectionLevelConfig>
    {
        Dictionary<int, CollectionLevelGroupConfig> m_Groups;
        
        public static CollectionLevelConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Groups = new Dictionary<int, CollectionLevelGroupConfig>();
            // The first row seen for a quality creates its group through Create, and later rows of
            // that quality are appended. Each group therefore keeps its rows in enumeration order.
            dict.Foreach((key, value) => {
                if (!m_Groups.ContainsKey(value.Quality))
                {
                    m_Groups.Add(value.Quality, CollectionLevelGroupConfig.Create(value));
                    return;
                }
                
                m_Groups[value.Quality].AddConfig(value);
            });
        }

        /// <summary>
        /// Returns null when no row has that quality.
        /// </summary>
        public CollectionLevelGroupConfig GetGroupConfig(int quality)
        {
            return m_Groups.TryGetValue(quality, out var r) ? r : null;
        }
        
        public override Type ConfigType
        {
			get
			{
                return typeof(CollectionLevelConfig);
            }
        }

        public override string ConfigFile
        {
			get
			{
                return "Collection/CollectionLevelConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
			Instance = this;
        }
    }

    /// <summary>
    /// One cost tier row, whose fields load lazily through Initialize like the other configs here.
    /// </summary>
    public class CollectionLevelConfig: IConfig
    {
        public int MinLevel
        {
            get
            {
                Initialize();
                return this.m_MinLevel;
            }
            protected set
            {
                this.m_MinLevel = value;
            }
        }

        public int MaxLevel
        {
            get
            {
                Initialize();
                return this.m_MaxLevel;
            }
            protected set
            {
                this.m_MaxLevel = value;
            }
        }

        public int Star
        {
            get
            {
                Initialize();
                return this.m_Star;
            }
            protected set
            {
                this.m_Star = value;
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

        public int Gold
        {
            get
            {
                Initialize();
                return this.m_Gold;
            }
            protected set
            {
                this.m_Gold = value;
            }
        }

        public int GoldGrow
        {
            get
            {
                Initialize();
                return this.m_GoldGrow;
            }
            protected set
            {
                this.m_GoldGrow = value;
            }
        }

        public int Item
        {
            get
            {
                Initialize();
                return this.m_Item;
            }
            protected set
            {
                this.m_Item = value;
            }
        }

        public ItemType ItemType
        {
            get
            {
                Initialize();
                return this.m_ItemType;
            }
            protected set
            {
                this.m_ItemType = value;
            }
        }

        public int ItemCount
        {
            get
            {
                Initialize();
                return this.m_ItemCount;
            }
            protected set
            {
                this.m_ItemCount = value;
            }
        }

        public int ItemGrow
        {
            get
            {
                Initialize();
                return this.m_ItemGrow;
            }
            protected set
            {
                this.m_ItemGrow = value;
            }
        }

        /// <summary>
        /// Gold 100 and GoldGrow 20 at level 5 cost 100 + 20 * 5 = 200.
        /// </summary>
        public int GetCostGold(int level)
        {
            return Gold + GoldGrow * level;
        }

        /// <summary>
        /// Returns the row's Item together with a count that depends on level alone. The count
        /// rises by 15 every 5 levels from a base of 10, using integer division: levels 0 to 4 cost
        /// 10, level 7 costs 1 * 15 + 10 = 25, and level 12 costs 40. Math.Max keeps the count at
        /// least 10, so level -7, which gives -5, is raised to 10.
        /// </summary>
        public (int item, int count) GetCostItem(int level)
        {
            return (Item, Math.Max(10, (level / 5) * 15 + 10));
        }

        public CollectionLevelConfig()
        {
            m_HasBonus = false;
        }
protected int m_MinLevel;
        protected int m_MaxLevel;
        protected int m_Star;
        protected int m_Quality;
        protected int m_Gold;
        protected int m_GoldGrow;
        protected int m_Item;
        protected ItemType m_ItemType;
        protected int m_ItemCount;
        protected int m_ItemGrow;
/// <summary>
/// Returns false on repeat calls while m_Initialized is set.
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
            this.m_MinLevel = QueryInt("MinLevel");
            this.m_MaxLevel = QueryInt("MaxLevel");
            this.m_Star = QueryInt("Star");
            this.m_Quality = QueryInt("Quality");
            this.m_Gold = QueryInt("Gold");
            this.m_GoldGrow = QueryInt("GoldGrow");
            this.m_Item = QueryInt("Item");
            this.m_ItemType = QueryEnum<ItemType>("ItemType");
            this.m_ItemCount = QueryInt("ItemCount");
            this.m_ItemGrow = QueryInt("ItemGrow");
        }
    }
    
    #region 收藏品品质分级
    
    /// <summary>
    /// Holds the rows of one quality in the order they were added, plus the highest MaxLevel among
    /// them.
    /// </summary>
    public class CollectionLevelGroupConfig
    {
        public List<CollectionLevelConfig> LevelCfgs;
        /// <summary>
        /// Starts at 0 and only grows, so it is never below any added row's MaxLevel. It stays 0
        /// only while every row has a MaxLevel of 0 or less.
        /// </summary>
        public int MaxLevel { get; private set; }

        /// <summary>
        /// Sets up LevelCfgs before the first AddConfig. An instance built with new alone has a
        /// null list, and AddConfig would throw on it.
        /// </summary>
        public static CollectionLevelGroupConfig Create(CollectionLevelConfig cfg)
        {
            var g = new CollectionLevelGroupConfig();
            g.LevelCfgs = new List<CollectionLevelConfig>();
            g.AddConfig(cfg);
            return g;
        }

        public void AddConfig(CollectionLevelConfig cfg)
        {
            MaxLevel = Math.Max(MaxLevel, cfg.MaxLevel);
            LevelCfgs.Add(cfg);
        }

        /// <summary>
        /// Scans the rows in order and returns the first whose inclusive MinLevel to MaxLevel range
        /// holds level. With overlapping ranges the earlier row wins, and a level outside all
        /// ranges gives null.
        /// </summary>
        public CollectionLevelConfig GetConfigByLevel(int level)
        {
            foreach (var lCfg in LevelCfgs)
            {
                if (level >= lCfg.MinLevel && level <= lCfg.MaxLevel)
                    return lCfg;
            }

            return null;
        }

        /// <summary>
        /// Returns the first row with an exactly matching Star, or null. Later rows sharing the
        /// same star are never returned.
        /// </summary>
        public CollectionLevelConfig GetConfigByStar(int star)
        {
            foreach (var lCfg in LevelCfgs)
            {
                if (lCfg.Star == star)
                    return lCfg;
            }

            return null;
        }
    }
    
    #endregion
}
