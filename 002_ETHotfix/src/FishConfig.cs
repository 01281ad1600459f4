/*
 * Holds the fishing tables for fish, farms and rate groups, with each row reading its columns
 * lazily on first property access. FishConfigCategory groups fish rows by quality, and
 * FishFarmConfigCategory groups farm rows by farm, keeping a list of farms whose first row is
 * unlocked. A fish row derives its size, price, bonus and level attributes from its own columns
 * plus the quality tables, and picks the attribute group by quality. GetRandomFish links the two
 * categories by picking a fish from a farm's rows of a given quality.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(((int) (ConfigSystemId.CompleteGame2)))]
	public class FishConfigCategory : ACategory<FishConfig>
	{
		private Dictionary<int, List<FishConfig>> m_Configs;
		public static FishConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			// Rows are bucketed by Quality; GetConfig returns null, not an empty list, for a
			// quality that has no fish.
			m_Configs = new Dictionary<int, List<FishConfig>>();
			dict.Foreach((k, v) =>
			{
				var cfg = v;
				if(!m_Configs.ContainsKey(cfg.Quality)) { m_Configs[cfg.Quality] = new List<FishConfig>(); }
				m_Configs[cfg.Quality].Add(cfg);
			});
		}

		public List<FishConfig> GetConfig(int quality)
		{
			if(m_Configs.TryGetValue(quality, out var list))
			{
				return list;
			}
			return null;
		}

		/// <summary>
		/// Collects the Fish id of every farm row whose reduced quality (see
		/// FishFarmConfig.GetQuality) equals quality, then picks one entry with equal chance. An id
		/// listed on several rows appears once per row, so it weighs more.
		/// </summary>
		public int GetRandomFish(int farm, int quality)
		{
			var fishConfigCategory = FishFarmConfigCategory.Instance;
			var group = fishConfigCategory.GetGroup(farm);
			var list = new List<int>();
			foreach (var item in group.Configs)
			{
				var config = item as FishFarmConfig;
				if(config.GetQuality() == quality)
				{
					list.Add(config.Fish);
				}
			}
			return list[RandomX.I.Next(list.Count)];
		}

		public override Type ConfigType
		{
			get { return typeof (FishConfig); }
		}

		public override string ConfigFile
		{
			get { return @"Fish/FishConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class FishConfig : IConfig
	{
		protected int m_GrowGroup;
		protected int m_Quality;
		protected int m_MinSize;
		protected int m_MaxSize;
		protected int m_MinPrice;
		protected int m_MaxPrice;

		public int GetBonusDiamond()
		{
			var configCategory = FishQualityConfigCategory.Instance;
			var qualityConfig = configCategory.Get(this.Quality);
			return qualityConfig.Diamond;
		}

		public (int, int) GetExtBonus()
		{
			var configCategory = FishQualityConfigCategory.Instance;
			var qualityConfig = configCategory.Get(this.Quality);
			// The null-conditional reads return (0, 0) when the quality table has no row for this
			// quality.
			return (qualityConfig?.BonusItem ?? 0, qualityConfig?.BonusNum ?? 0);
		}

		public int GetFishSize()
		{
			// Green or lower always has size 1 and draws no random price.
			if(this.Quality.IsQualitySmallerOrEqual(ETHotfix.Quality.Green))
			{
				return 1;
			}
			var maxSize = MaxSize;
			var minSize = MinSize;
			var minPrice = MinPrice;
			var maxPrice = MaxPrice;
			// The size is a linear map of a random price onto the size range, using integer
			// division. For example, price 150 in 100..200 with size 10..30 gives 50 * 20 / 100 +
			// 10 = 20. This price is separate from GetFishPrice's, so a fish's size and price are
			// drawn independently.
			var fishPrice = RandomX.I.Next(minPrice, maxPrice + 1);
			// Equal prices return MinSize, which also avoids dividing by zero.
			if(maxPrice == minPrice)
			{
				return minSize;
			}

			return (fishPrice - minPrice) * (maxSize - minSize) / (maxPrice - minPrice) + minSize;
		}

		public int GetFishPrice()
		{
			var minPrice = MinPrice;
			var maxPrice = MaxPrice;
			var fishPrice = RandomX.I.Next(minPrice, maxPrice + 1);
			return fishPrice;
		}

		/// <summary>
		/// Green or lower has no levels. Above Orange, the attribute group is keyed by this fish's
		/// own Id, otherwise by its quality, and the level count is the size of that group.
		/// </summary>
		public int GetMaxLevel()
		{
			if(this.Quality.IsQualitySmallerOrEqual(ETHotfix.Quality.Green))
			{
				return 0;
			}
			var config = FishQualityAttrConfigCategory.Instance;
			var group = config.GetGroup(this.Quality.IsQualityGreater(ETHotfix.Quality.Orange) ? this.Id : this.Quality);
			return group.Count;
		}

		public FishQualityAttrConfig GetAttrConfig(int level)
		{
			var config = FishQualityAttrConfigCategory.Instance;
			// The key is the fish Id above Orange, otherwise GrowGroup when it is positive,
			// otherwise Quality. Level is 1-based, so level 1 reads Configs[0], and a level past
			// the group size returns null.
			var group = config.GetGroup(this.Quality.IsQualityGreater(ETHotfix.Quality.Orange) ? this.Id : (this.GrowGroup > 0 ? m_GrowGroup : this.Quality));
			if(level > group.Count) { return null;}
			return group.Configs[level - 1] as FishQualityAttrConfig;
		}

		public IReadOnlyDictionary<string, Fix64> GetAttrDic(int level)
		{
			var attrConfig = this.GetAttrConfig(level);
			// A missing attribute row maps to the shared empty set, so callers need no null check.
			if(attrConfig == null) { return MultiAttrConfigHelper.EmptyAttrs; }
			return attrConfig.GetAttrs();
		}

		#region Field
		/// <summary>
		/// Each getter calls Initialize, which fills every field from the row on first use and
		/// returns at once afterwards.
		/// </summary>
		public int GrowGroup
		{
			get
			{
				Initialize();
				return m_GrowGroup;
			}
			protected set { m_GrowGroup = value; }
		}

		public int Quality
		{
			get
			{
				Initialize();
				return m_Quality;
			}
			protected set { m_Quality = value; }
		}

		public int MinSize
		{
			get
			{
				Initialize();
				return m_MinSize;
			}
			protected set { m_MinSize = value; }
		}

		public int MaxSize
		{
			get
			{
				Initialize();
				return m_MaxSize;
			}
			protected set { m_MaxSize = value; }
		}

		public int MinPrice
		{
			get
			{
				Initialize();
				return m_MinPrice;
			}
			protected set { m_MinPrice = value; }
		}

		public int MaxPrice
		{
			get
			{
				Initialize();
				return m_MaxPrice;
			}
			protected set { m_MaxPrice = value; }
		}
		#endregion Field

		#region Ctor
		public FishConfig()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// Returns false without reading the row again when already initialized; otherwise
			// fills all the fields before base.Initialize runs.
			if(m_Initialized) return false;
			
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImplAttribute(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			m_GrowGroup = QueryInt("GrowGroup");
			m_Quality = QueryInt("Quality");
			m_MinSize = QueryInt("MinSize");
			m_MaxSize = QueryInt("MaxSize");
			m_MinPrice = QueryInt("MinPrice");
			m_MaxPrice = QueryInt("MaxPrice");
		}
		#endregion
	}
	
	/// <summary>
	/// Collects (item id, rate text) pairs under one id; Create sets only the id.
	/// </summary>
	public class FishRateGroup : IGroupData<DData>
	{
		private List<DData> m_Datas = new List<DData>();
		public int Id { get; private set;  }
		public List<DData> Datas { get { return m_Datas; } }

		public static FishRateGroup Create(int id, int quality)
		{
			var group = new FishRateGroup();
			group.Id = id;
			return group;
		}

		public void Add(int itemId, string rate)
		{
			this.m_Datas.Add(new DData("id", itemId, "rate", rate));
		}
	}

	[Config(((int) (ConfigSystemId.CompleteGame2)))]
	public class FishFarmConfigCategory : IntGroupConfigCategory
	{
		public static FishFarmConfigCategory Instance;
		public List<int> Farms = new List<int>();
		/// <summary>
		/// Farms receives every group id whose first row is not locked.
		/// </summary>
		protected override void OnInitialized()
		{
			base.OnInitialized();
			foreach (var id in this.m_Groups.Keys)
			{
				if(!GetFarmLock(id)) { Farms.Add(id); }
			}
		}
		public bool GetFarmLock(int farm)
		{
			// Only a farm's first row is read for its lock, unlock level and attributes, and a
			// farm with no group counts as locked.
			var group = this.GetGroup(farm)?.Configs[0] as FishFarmConfig;
			return group == null || group.Lock;
		}

		public int GetFarmUnlockLevel(int farm)
		{
			var group = this.GetGroup(farm)?.Configs[0] as FishFarmConfig;
			// A farm with no group reports unlock level 0.
			return group == null ? 0 : group.UnlockLevel;
		}

		/// <summary>
		/// Returns the number of rows whose fish the player owns, together with the total number of
		/// rows in the farm.
		/// </summary>
		public (int, int) GetFarmCount(Player player, int farm)
		{
			var count = 0;
			var group = this.GetGroup(farm);
			foreach (var item in group.Configs)
			{
				var config = item as FishFarmConfig;
				if(player.Fishs.Get(config.Fish) != null) { count++;}
			}
			return (count, group.Configs.Count);
		}

		public int GetMaxFarm(Player player)
		{
			// Starts at 1, so the result is at least 1. Otherwise it is the largest Group among
			// all farms, locked or not, whose unlock level the player's fishing level has reached.
			var maxFarm = 1;
			foreach (var farm in m_Groups)
			{
				var unlockLevel = this.GetFarmUnlockLevel(farm.Key);
				if(player.FishingInfo.FishingLevel >= unlockLevel)
				{
					maxFarm = Math.Max(maxFarm, farm.Value.Group);
				}
			}
			return maxFarm;
		}

		public string[] GetAttrs(int farm)
		{
			var config = this.GetGroup(farm)?.Configs[0] as FishFarmConfig;
			return config == null ? null : config.Attrs;
		}

		public override Type ConfigType
		{
			get { return typeof (FishFarmConfig); }
		}

		public override string ConfigFile
		{
			get { return @"Fish/FishFarmConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class FishFarmConfig : IntGroupConfig
	{
		#region Field
		protected int m_Group;
		protected int m_UnlockLevel;
		protected int m_Quality;
		protected int m_Fish;
		protected bool m_Lock;
		protected string[] m_Attrs;

		public int GetQuality()
		{
			// Qualities above 10 are divided by 10 with truncation, so 42 reads as 4 while 10
			// stays 10.
			if(this.Quality > 10) { return this.Quality /10; }
			return this.Quality;
		}

		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set { m_Group = value; }
		}

		public int UnlockLevel
		{
			get
			{
				Initialize();
				return m_UnlockLevel;
			}
			protected set { m_UnlockLevel = value; }
		}

		public int Quality
		{
			get
			{
				Initialize();
				return m_Quality;
			}
			protected set { m_Quality = value; }
		}

		public int Fish
		{
			get
			{
				Initialize();
				return m_Fish;
			}
			protected set { m_Fish = value; }
		}

		public bool Lock
		{
			get
			{
				Initialize();
				return m_Lock;
			}
			protected set { m_Lock = value; }
		}

		public string[] Attrs
		{
			get
			{
				Initialize();
				return m_Attrs;
			}
			protected set { m_Attrs = value; }
		}
		#endregion Field

		#region Ctor
		public FishFarmConfig()
		{
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			if(m_Initialized) return false;
			
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImplAttribute(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			Group = QueryInt("Group");
			m_UnlockLevel = QueryInt("UnlockLevel");
			m_Quality = QueryInt("Quality");
			m_Fish = QueryInt("Fish");
			m_Lock = QueryBoolean("Lock");
			m_Attrs = QueryStringArrayS("Attrs");
		}
		#endregion
	}
}
