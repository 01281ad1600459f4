/*
 * Builds tile grids for each map from grouped row configs, and answers tile-type lookups by map
 * and coordinate. Each CollectionSteleMapConfig row belongs to a map's group, the last two digits
 * of its Id give the row's Y, and its X_n columns hold tile types. GetMapInfo checks a cache first
 * and, on a miss, calls TryLoadMapInfo, which scans the group's rows, validates each nonzero type
 * against the node config category, and caches the finished grid. The GetMapNodeType overloads all
 * lead into the coordinate version, which returns 0 when the map or the cell is absent.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 玩法地砖图配置
    /// </summary>
    [ConfigAttribute((int)EConfigCategoryType.CollectionSteleMapConfig)]
    public class CollectionSteleMapConfigCategory : IntGroupConfigCategory
    {
        /// <summary>
        /// Assigned in EndInit after loading, so it is null until this category has finished
        /// loading.
        /// </summary>
        public static CollectionSteleMapConfigCategory Instance;

        /// <summary>
        /// 地图信息
        /// </summary>
        private Dictionary<int, CollectionMapInfo> m_MapInfo = new Dictionary<int, CollectionMapInfo>();

        /// <summary>
        /// 获取地图信息
        /// </summary>
        public CollectionMapInfo GetMapInfo(int map)
        {
            if (m_MapInfo.TryGetValue(map, out CollectionMapInfo result))
            {
                return result;
            }

            // On a miss the map is loaded; if loading stopped early, nothing was cached and result
            // comes back null.
            TryLoadMapInfo(map);
            m_MapInfo.TryGetValue(map, out result);
            return result;
        }

        public int GetMapNodeType(int key)
        {
            // A packed key is map*10000 + x*100 + y, so each axis spans 0 to 99; for example,
            // 30512 gives map 3, x 5 and y 12.
            return GetMapNodeType(key / 10000, new Vector2Int(key / 100 % 100, key % 100));
        }

        public int GetMapNodeType(int map, int x, int y)
        {
            return GetMapNodeType(map, new Vector2Int(x, y));
        }

        public int GetMapNodeType(int map, Vector2Int coordinate)
        {
            CollectionMapInfo info = GetMapInfo(map);
            if (info == null)
            {
                // 0 is also the value the config uses for an empty cell, so callers cannot tell a
                // missing map from an empty tile.
                return 0;
            }

            CollectionMapNodeInfo nodeInfo = info.GetNode(coordinate);
            if (nodeInfo == null)
            {
                return 0;
            }

            return nodeInfo.Type;
        }

        /// <summary>
        /// 加载地图信息
        /// </summary>
        private void TryLoadMapInfo(int map)
        {
            // Keeps a second load from calling Add with an existing key, which Dictionary would
            // reject with an exception.
            if (m_MapInfo.ContainsKey(map))
            {
                return;
            }

            CollectionMapInfo info = new CollectionMapInfo();
            info.Init();
            info.Map = map;

            // Rows are taken from the group whose key equals the map number.
            var configs = GetGroup(map).Configs;
            for (int i = 0; i < configs.Count; i++)
            {
                // The column index j becomes the node's X; each row is probed for s_MaxCell column
                // names.
                for (int j = 0; j < s_MaxCell; j++)
                {
                    int type = configs[i].QueryInt(GetCellKey(j));

                    // Zero marks an empty cell, and no node is created for it.
                    if (type == 0)
                    {
                        continue;
                    }

                    // A type with no entry in CollectionSteleNodeConfigCategory aborts the whole
                    // map: the partly built grid is dropped, not cached, so every later lookup of
                    // this map retries and logs again.
                    if (CheckNodeType(type) == false)
                    {
                        Log.Error($"Map tile type is error : 【{configs[i].Id}-{GetCellKey(j)}】");
                        return;
                    }

                    CollectionMapNodeInfo nodeInfo = new CollectionMapNodeInfo();
                    nodeInfo.X = j;
                    // Y comes from the last two digits of the row's Id; for example, Id 30712
                    // gives row 12.
                    nodeInfo.Y = configs[i].Id % 100;
                    nodeInfo.Type = type;
                    info.SetNode(nodeInfo.Coordinate(), nodeInfo);
                }
            }

            // Only a map whose every nonzero cell passed the type check reaches the cache.
            m_MapInfo.Add(map, info);
        }

        private string GetCellKey(int x)
        {
            // Column names run X_0, X_1 and so on, the same names InitializeGeneratedFields
            // queries.
            return $"X_{x}";
        }

        private bool CheckNodeType(int type)
        {
            // Reads the node category's Instance, so that category must be loaded before any map
            // is loaded.
            CollectionSteleNodeConfig config = CollectionSteleNodeConfigCategory.Instance.Get(type);
            return config != null;
        }

        public override System.Type ConfigType
        {
            get { return typeof(CollectionSteleMapConfig); }
        }

        public override string ConfigFile
        {
            get { return "Collection/CollectionSteleMapConfig"; }
        }

        /// <summary>
        /// The number of X_n column names tried per row in TryLoadMapInfo.
        /// </summary>
        static int s_MaxCell = 40;

        public override void EndInit()
        {
            base.EndInit();
            // The singleton is published only after the base class has finished its own
            // end-of-load work.
            CollectionSteleMapConfigCategory.Instance = this;
        }
    }
    /// <summary>
    /// One row of the map table: Group ties the row to a map, and each X_n field holds the tile
    /// type in column n.
    /// </summary>
    public class CollectionSteleMapConfig : IntGroupConfig
    {
		protected int m_Group;
		protected int m_X_0;
		protected int m_X_1;
		protected int m_X_2;
		protected int m_X_3;
		protected int m_X_4;
		protected int m_X_5;
		protected int m_X_6;
		protected int m_X_7;
		protected int m_X_8;
		protected int m_X_9;
		protected int m_X_10;
		protected int m_X_11;
		protected int m_X_12;
		protected int m_X_13;
		protected int m_X_14;
		protected int m_X_15;
		protected int m_X_16;
		protected int m_X_17;
		protected int m_X_18;
		protected int m_X_19;

		public override int Group
		{
			get
			{
				// Every getter calls Initialize first, so the fields are filled from the raw row
				// lazily on the first read.
				this.Initialize();
				return this.m_Group;
			}
			
			protected set
			{
				this.m_Group = value;
			}
		}
		public int X_0
		{
			get
			{
				this.Initialize();
				return this.m_X_0;
			}
			
			protected set
			{
				this.m_X_0 = value;
			}
		}
		public int X_1
		{
			get
			{
				this.Initialize();
				return this.m_X_1;
			}
			
			protected set
			{
				this.m_X_1 = value;
			}
		}
		public int X_2
		{
			get
			{
				this.Initialize();
				return this.m_X_2;
			}
			
			protected set
			{
				this.m_X_2 = value;
			}
		}
		public int X_3
		{
			get
			{
				this.Initialize();
				return this.m_X_3;
			}
			
			protected set
			{
				this.m_X_3 = value;
			}
		}
		public int X_4
		{
			get
			{
				this.Initialize();
				return this.m_X_4;
			}
			
			protected set
			{
				this.m_X_4 = value;
			}
		}
		public int X_5
		{
			get
			{
				this.Initialize();
				return this.m_X_5;
			}
			
			protected set
			{
				this.m_X_5 = value;
			}
		}
		public int X_6
		{
			get
			{
				this.Initialize();
				return this.m_X_6;
			}
			
			protected set
			{
				this.m_X_6 = value;
			}
		}
		public int X_7
		{
			get
			{
				this.Initialize();
				return this.m_X_7;
			}
			
			protected set
			{
				this.m_X_7 = value;
			}
		}
		public int X_8
		{
			get
			{
				this.Initialize();
				return this.m_X_8;
			}
			
			protected set
			{
				this.m_X_8 = value;
			}
		}
		public int X_9
		{
			get
			{
				this.Initialize();
				return this.m_X_9;
			}
			
			protected set
			{
				this.m_X_9 = value;
			}
		}
		public int X_10
		{
			get
			{
				this.Initialize();
				return this.m_X_10;
			}
			
			protected set
			{
				this.m_X_10 = value;
			}
		}
		public int X_11
		{
			get
			{
				this.Initialize();
				return this.m_X_11;
			}
			
			protected set
			{
				this.m_X_11 = value;
			}
		}
		public int X_12
		{
			get
			{
				this.Initialize();
				return this.m_X_12;
			}
			
			protected set
			{
				this.m_X_12 = value;
			}
		}
		public int X_13
		{
			get
			{
				this.Initialize();
				return this.m_X_13;
			}
			
			protected set
			{
				this.m_X_13 = value;
			}
		}
		public int X_14
		{
			get
			{
				this.Initialize();
				return this.m_X_14;
			}
			
			protected set
			{
				this.m_X_14 = value;
			}
		}
		public int X_15
		{
			get
			{
				this.Initialize();
				return this.m_X_15;
			}
			
			protected set
			{
				this.m_X_15 = value;
			}
		}
		public int X_16
		{
			get
			{
				this.Initialize();
				return this.m_X_16;
			}
			
			protected set
			{
				this.m_X_16 = value;
			}
		}
		public int X_17
		{
			get
			{
				this.Initialize();
				return this.m_X_17;
			}
			
			protected set
			{
				this.m_X_17 = value;
			}
		}
		public int X_18
		{
			get
			{
				this.Initialize();
				return this.m_X_18;
			}
			
			protected set
			{
				this.m_X_18 = value;
			}
		}
		public int X_19
		{
			get
			{
				this.Initialize();
				return this.m_X_19;
			}
			
			protected set
			{
				this.m_X_19 = value;
			}
		}


        public CollectionSteleMapConfig()
        {
            this.m_HasBonus = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Group is written through its protected setter and the columns straight to their
			// fields; neither path calls Initialize again.
			this.Group = base.QueryInt("Group");
			this.m_X_0 = base.QueryInt("X_0");
			this.m_X_1 = base.QueryInt("X_1");
			this.m_X_2 = base.QueryInt("X_2");
			this.m_X_3 = base.QueryInt("X_3");
			this.m_X_4 = base.QueryInt("X_4");
			this.m_X_5 = base.QueryInt("X_5");
			this.m_X_6 = base.QueryInt("X_6");
			this.m_X_7 = base.QueryInt("X_7");
			this.m_X_8 = base.QueryInt("X_8");
			this.m_X_9 = base.QueryInt("X_9");
			this.m_X_10 = base.QueryInt("X_10");
			this.m_X_11 = base.QueryInt("X_11");
			this.m_X_12 = base.QueryInt("X_12");
			this.m_X_13 = base.QueryInt("X_13");
			this.m_X_14 = base.QueryInt("X_14");
			this.m_X_15 = base.QueryInt("X_15");
			this.m_X_16 = base.QueryInt("X_16");
			this.m_X_17 = base.QueryInt("X_17");
			this.m_X_18 = base.QueryInt("X_18");
			this.m_X_19 = base.QueryInt("X_19");
		}
		
		public override bool Initialize()
		{
			// The m_Initialized check makes the fields parse once; later calls return false
			// without reading the row again.
			if(this.m_Initialized) return false;
			
			// The generated fields are filled before the base initialization runs.
			InitializeGeneratedFields();
			return base.Initialize();
		}
    }
}
