/*
 * Indexes the exploration table, where each row produces an item at an interval, by group and by
 * chapter. OnInitialized turns rows into ExploreGroup objects, each holding an optional default
 * row (Chapter 0) and per-chapter rows, and records for each item Id the first row that produces
 * it. Validate rejects rows with bad intervals, item lists or counts. Lookups such as
 * GetMaxEquipQuality and GetRewardBoardPoints ask each group for the row in force for a chapter.
 * ExploreConfig itself computes yield, interval and unlock state from its columns.
 */
namespace ETHotfix
{
	using ETModel;
	using MongoDB.Bson.Serialization;
	using System;
	using System.Runtime;
	using System.Runtime.CompilerServices;
	using System.Collections.Generic;
	
	
	[ConfigAttribute(-1073741568)]
	public class ExploreConfigCategory : ACategory<ExploreConfig>
	{
		/// <summary>
		/// Maps group number to its ExploreGroup. Enumeration order decides which group
		/// GetRewardBoardPoints hits first.
		/// </summary>
		private Dictionary<int, ExploreGroup> m_Groups;

		/// <summary>
		/// Maps item Id to the Id of the first row seen producing it. Later rows with the same Item
		/// are ignored.
		/// </summary>
		private Dictionary<int, int> m_Records;

		public static ExploreConfigCategory Instance;
		
		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Groups = new Dictionary<int, ExploreGroup>();
			m_Records = new Dictionary<int, int>();
			foreach (var config in dict.Values)
			{
				int group = config.Group;
				if (!m_Groups.TryGetValue(group, out ExploreGroup exploreGroup))
				{
					// The group's Id and Disable come from the first row seen in that group, and
					// later rows do not change them.
					exploreGroup = ExploreGroup.Create(config);
					m_Groups.Add(group, exploreGroup);
				}

				// Add still filters out disabled rows, even the one that created the group.
				exploreGroup.Add(config);

				//记录掉落道具
				if (!m_Records.ContainsKey(config.Item))
				{
					m_Records[config.Item] = config.Id;
				}
			}
		}

        public override void Validate()
        {
			foreach (var config in dict.Values)
            {
				if (config.Interval <= 0)
                {
					throw new ArgumentException($"配置表{config}的{"Interval"}字段必须大于0");
				}
				// Type 15 rows pick from Items by ItemWeights, so both arrays must be non-empty
				// and of equal length. Every other type needs a positive single Item.
				if (config.Type == 15)
                {
					if (config.Items == null || config.Items.Length == 0)
					{
						throw new ArgumentException($"配置表{config}随机道具的{"Items"}字段不能为空");
					}
					if (config.ItemWeights == null || config.ItemWeights.Length == 0)
                    {
						throw new ArgumentException($"配置表{config}随机道具的{"ItemWeights"} 字段不能为空");
					}
					if (config.Items.Length != config.ItemWeights.Length)
					{
						throw new ArgumentException($"配置表{config}的{"Items"}和{"ItemWeights"}不匹配");
					}
				}
				else if (config.Item <= 0)
                {
					throw new ArgumentException($"配置表{config}非随机道具的Item字段不能为空");
				}
				// Types 1 to 3 compute their yield in GetProduct, and type 4 is also exempt, so
				// only other types need Num above 0.
				switch (config.Type)
                {
					case 1:
					case 2:
					case 3:
					case 4:
						break;
					default:
						if (config.Num <= 0)
						{
							throw new ArgumentException($"配置表{config}产出数量Num字段必须大于0");
						}
						break;
				}

			}
        }

		public ICollection<ExploreGroup> GetGroups()
        {
			// Returns the dictionary's live Values collection, not a copy.
			return m_Groups.Values;
        }

		public ExploreGroup GetGroup(int group)
        {
			return m_Groups.GetValue(group);
		}

		public ExploreConfig GetConfig(int group)
        {
			// Yields the group's default (Chapter 0) row, or null when GetGroup returns null.
			return GetGroup(group)?.Config;
        }

		/// <summary>
		/// 获取章节装备最大品质
		/// </summary>
		/// <param name="chapter"></param>
		/// <returns></returns>
		public int GetMaxEquipQuality(int chapter)
        {
			int maxQuality = 0;
			foreach (var target in m_Groups)
            {
				// For each group, this takes the chapter's own row or the default row, or null
				// when the chapter is below its UnlockChapter.
				var config = target.Value.GetConfig(chapter);
				if (config is not null && !config.Disable)
				{
					// Only type 7 rows count, and their quality comes from the produced item's
					// ItemConfig. IsQualitySmaller decides whether it beats the best so far, which
					// starts at 0.
					if (config.Type == 7)
                    {
						ItemConfig item = ItemConfigCategory.Instance.Get(config.Item);
						if (maxQuality.IsQualitySmaller(item.Quality))
                        {
							maxQuality = item.Quality;
                        }
                    }
                }
			}
			return maxQuality;
        }

		/// <summary>
		/// 获取主线战役奖励赋能值
		/// </summary>
		/// <param name="chapter"></param>
		/// <returns></returns>
		public int GetRewardBoardPoints(int chapter)
        {
			foreach (var target in m_Groups)
			{
				var config = target.Value.GetConfig(chapter);
				if (config is not null && !config.Disable)
				{
					// Returns Num of the first qualifying row producing item 1271, in group
					// enumeration order, or 0 when none does.
					if (config.Item == 1271)
					{
						return config.Num;
                    }
                }
			}
			return 0;
        }

		public ExploreConfig GetConfigByItem(int itemId)
        {
			// Goes through m_Records, so it finds only the first row recorded for the item.
			if (m_Records.ContainsKey(itemId))
            {
				return Get(m_Records[itemId]);
            }
			return null;
        }

		public override Type ConfigType => typeof(ExploreConfig);
		
		public override string ConfigFile => "ExploreConfig";
		
		public override void EndInit()
		{
			base.EndInit();
			
			ExploreConfigCategory.Instance = this;
		}
	}
	
	public class ExploreConfig : IConfig
	{
		protected System.Int32 m_Group;
		
		protected System.Int32 m_Type;
		
		protected System.Int32 m_Item;
		
		protected System.Int32[] m_Items;
		
		protected System.Int32[] m_ItemWeights;
		
		protected System.Int32 m_Interval;
		
		protected System.Int32 m_Num;
		
		protected System.Boolean m_Random;
		
		protected System.Int32 m_Chapter;
		
		protected System.Int32 m_UnlockChapter;
		
		protected System.Int32 m_UnlockLevel;
		
		protected System.Int32 m_UnlockTheme;
		
		protected System.Int32 m_UnlockFeature;
		
		protected System.Boolean m_Disable;

		public int GetProduct(int chapter, int level)
        {
			// Num is the default yield. Types 1, 2 and 3 instead ask LevelHelper for gold,
			// experience and unit experience at the given chapter and level.
			int product = Num;
			switch (Type)
			{
				case 1:
					product = SingleComponent<LevelHelper>.Instance.GetExploreGold(chapter, level);
					break;
				case 2:
					product = SingleComponent<LevelHelper>.Instance.GetExploreExp(chapter, level);
					break;
				case 3:
					product = SingleComponent<LevelHelper>.Instance.GetExploreUnitExp(chapter, level);
					break;
			}
			return product;
		}

		/// <summary>
		/// 根据属性计算间隔
		/// </summary>
		/// <param name="role"></param>
		/// <param name="additional"></param>
		/// <returns></returns>
		public int GetInterval(Role role, bool additional = true)
        {
			// With additional false, the raw Interval is returned and no role attribute applies.
			if (!additional)
				return Interval;
			//获取对应的属性
			string attrib = ExploreItemType.GetSpeedAttrib(Type);
			// A Type with no speed attribute keeps the raw Interval. Otherwise the role's
			// GetProfit adjusts Interval using that attribute.
			if (attrib != null)
				return role.GetProfit(Interval, attr: attrib);
			return Interval;
		}

		public bool Enable(int chapter, int level)
        {
			if (Disable)
				return false;
			// Unlocking needs a later chapter, or the unlock chapter at UnlockLevel or beyond.
			// With UnlockChapter 3 and UnlockLevel 5, chapter 3 level 4 is locked, while chapter 3
			// level 5 and chapter 4 level 1 are open.
			if (chapter < UnlockChapter)
				return false;
			if (level < UnlockLevel && chapter == UnlockChapter)
				return false;
			return true;
        }
		
		/// <summary>
		/// 分组
		/// </summary>
		public System.Int32 Group
		{
			get
			{
				Initialize();
				return this.m_Group;
			}

			protected set
			{
				this.m_Group = value;
			}
		}
		
		/// <summary>
		/// 类型: 参考旧代码
		/// </summary>
		public System.Int32 Type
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
		
		/// <summary>
		/// 物品(非随机道具)
		/// </summary>
		public System.Int32 Item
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
		
		/// <summary>
		/// 物品(随机道具)
		/// </summary>
		public System.Int32[] Items
		{
			get
			{
				Initialize();
				return this.m_Items;
			}

			protected set
			{
				this.m_Items = value;
			}
		}
		
		/// <summary>
		/// 物品权重
		/// </summary>
		public System.Int32[] ItemWeights
		{
			get
			{
				Initialize();
				return this.m_ItemWeights;
			}

			protected set
			{
				this.m_ItemWeights = value;
			}
		}
		
		/// <summary>
		/// 产出间隔
		/// </summary>
		public System.Int32 Interval
		{
			get
			{
				Initialize();
				return this.m_Interval;
			}

			protected set
			{
				this.m_Interval = value;
			}
		}
		
		/// <summary>
		/// 每次产出数量
		/// </summary>
		public System.Int32 Num
		{
			get
			{
				Initialize();
				return this.m_Num;
			}

			protected set
			{
				this.m_Num = value;
			}
		}
		
		/// <summary>
		/// 是否随机数量
		/// </summary>
		public System.Boolean Random
		{
			get
			{
				Initialize();
				return this.m_Random;
			}

			protected set
			{
				this.m_Random = value;
			}
		}
		
		/// <summary>
		/// 产出章节（只支持主线章节）
		/// </summary>
		public System.Int32 Chapter
		{
			get
			{
				Initialize();
				return this.m_Chapter;
			}

			protected set
			{
				this.m_Chapter = value;
			}
		}
		
		/// <summary>
		/// 解锁所需章节
		/// </summary>
		public System.Int32 UnlockChapter
		{
			get
			{
				Initialize();
				return this.m_UnlockChapter;
			}

			protected set
			{
				this.m_UnlockChapter = value;
			}
		}
		
		/// <summary>
		/// 解锁所需关卡
		/// </summary>
		public System.Int32 UnlockLevel
		{
			get
			{
				Initialize();
				return this.m_UnlockLevel;
			}

			protected set
			{
				this.m_UnlockLevel = value;
			}
		}
		
		/// <summary>
		/// 解锁所需主题
		/// </summary>
		public System.Int32 UnlockTheme
		{
			get
			{
				Initialize();
				return this.m_UnlockTheme;
			}

			protected set
			{
				this.m_UnlockTheme = value;
			}
		}
		
		/// <summary>
		/// 解锁功能
		/// </summary>
		public System.Int32 UnlockFeature
		{
			get
			{
				Initialize();
				return this.m_UnlockFeature;
			}

			protected set
			{
				this.m_UnlockFeature = value;
			}
		}
		/// <summary>
		/// 是否禁用（线上全局禁用）
		/// </summary>
		public System.Boolean Disable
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
		
		public ExploreConfig()
		{
			this.m_HasBonus = false;
		}
		
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		//此接口为代码生成，如有手动改动，可能会被自动代码生成覆盖。
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Group = QueryInt("Group");
			m_Type = QueryInt("Type");
			m_Item = QueryInt("Item");
			m_Items = QueryIntArrayS("Items");
			m_ItemWeights = QueryIntArrayS("ItemWeights");
			m_Interval = QueryInt("Interval");
			m_Num = QueryInt("Num");
			m_Random = QueryBoolean("Random");
			m_Chapter = QueryInt("Chapter");
			m_UnlockChapter = QueryInt("UnlockChapter");
			m_UnlockLevel = QueryInt("UnlockLevel");
			m_UnlockTheme = QueryInt("UnlockTheme");
			m_UnlockFeature = QueryInt("UnlockFeature");
			m_Disable = QueryBoolean("Disable");
		}
	}

	public class ExploreGroup
	{
		/// <summary>
		/// The row with Chapter 0, used for any chapter that has no row of its own. A later Chapter
		/// 0 row replaces an earlier one.
		/// </summary>
		private ExploreConfig m_Config;

		/// <summary>
		/// Rows with a nonzero Chapter, created on first need. Two enabled rows for one chapter in
		/// a group make Dictionary.Add throw.
		/// </summary>
		private Dictionary<int, ExploreConfig> m_Chapters;

		public int Id
		{
			get;
			private set;
		}

		public bool Disable
		{
			get;
			private set;
		}

		public ExploreConfig Config => m_Config;

		public static ExploreGroup Create(ExploreConfig config)
		{
			ExploreGroup group = new ExploreGroup();
			group.Id = config.Group;
			group.Disable = config.Disable;
			return group;
		}

		public void Add(ExploreConfig config)
		{
			// Disabled rows are dropped here, so lookups never return them.
			if (config.Disable)
				return;
			if (config.Chapter == 0)
			{
				m_Config = config;
				return;
			}
			if (m_Chapters == null)
			{
				m_Chapters = new Dictionary<int, ExploreConfig>();
			}
			m_Chapters.Add(config.Chapter, config);
		}

		public ExploreConfig GetConfig(int chapter, int level)
		{
			// A chapter's own row wins over the default. The unlock test then matches
			// ExploreConfig.Enable apart from the Disable check.
			ExploreConfig config = m_Chapters?.GetValue(chapter) ?? m_Config;
			if (config is not null)
			{
				if (chapter < config.UnlockChapter)
					return null;
				if (level < config.UnlockLevel && chapter == config.UnlockChapter)
					return null;
			}
			return config;
		}

		public ExploreConfig GetConfig(int chapter)
		{
			// Checks only UnlockChapter and ignores UnlockLevel, so a row unlocked later in the
			// same chapter is still returned.
			ExploreConfig config = m_Chapters?.GetValue(chapter) ?? m_Config;
			if (config is not null && chapter < config.UnlockChapter)
				return null;
			return config;
		}
	}
}
