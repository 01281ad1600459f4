/*
 * Holds client-side emblem data tables. There are six row types: EmblemBackConfig,
 * EmblemPoolConfig, EmblemRefineConfig, EmblemResetConfig, EmblemShopConfig and EmblemSkillConfig.
 * Four of them have a category that reports the row type and a path under Emblem or Shop, and
 * publishes itself in a static Instance once base.EndInit returns. Every row property calls
 * Initialize, which returns false when m_Initialized is set and otherwise runs
 * InitializeGeneratedFields before calling base.Initialize. EmblemShopConfig builds on
 * PlayShopConfig and is the only row type here whose constructor sets m_HasBonus to true.
 */
using System;
using ETModel;

namespace ETHotfix
{
        /// <summary>
        /// The generic argument of ACategory and the type returned by ConfigType are both
        /// EmblemBackConfig; a change to one should be matched in the other.
        /// </summary>
        [Config(AppType.Client)]
		public class EmblemBackConfigCategory : ACategory<EmblemBackConfig>
		{
			/// <summary>
			/// Stays null until EndInit has run on a loaded category, so reading it earlier gives
			/// null.
			/// </summary>
			public static EmblemBackConfigCategory Instance;

			public override Type ConfigType
			{
				get
				{
					return typeof (EmblemBackConfig);
				}
			}

			public override string ConfigFile
			{
				get
				{
					return "Emblem/EmblemBackConfig";
				}
			}

			public override void EndInit()
			{
				// Publishing Instance only after base.EndInit means a reader through Instance
				// never sees a category whose base initialization is still running.
				base.EndInit();
				Instance = this;
			}
		}

    /// <summary>
    /// Row holding a name, a diamond amount, and an item id with its count. None of its properties
    /// override a base member.
    /// </summary>
    public class EmblemBackConfig : IConfig
    {

		#region Variable

		protected string m_Name;

		protected int m_Diamond;

		protected int m_Item;

		protected int m_ItemNum;

		#endregion

		public string Name
		{
			get
			{
				// Each getter calls Initialize first, so reading Name alone still loads Diamond,
				// Item and ItemNum in the same pass.
				Initialize();
				return m_Name;
			}
			protected set
			{
				m_Name = value;
			}
		}
		public int Diamond
		{
			get
			{
				Initialize();
				return m_Diamond;
			}
			protected set
			{
				m_Diamond = value;
			}
		}
		public int Item
		{
			get
			{
				Initialize();
				return m_Item;
			}
			protected set
			{
				m_Item = value;
			}
		}
		public int ItemNum
		{
			get
			{
				Initialize();
				return m_ItemNum;
			}
			protected set
			{
				m_ItemNum = value;
			}
		}

		/// <summary>
		/// False here, against true in EmblemShopConfig and the mall rows; the flag is fixed at
		/// construction, before any column is read.
		/// </summary>
		public EmblemBackConfig()
		{
			m_HasBonus = false;
		}
		/// <summary>
		/// Returns false when already initialized. Otherwise it fills all four fields and then
		/// returns what base.Initialize returns.
		/// </summary>
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields() {
			// Fields are written directly, not through setters; because no property here is
			// virtual, the two are equivalent.
			m_Name = (QueryString("Name"));
			m_Diamond = (QueryInt("Diamond"));
			m_Item = (QueryInt("Item"));
			m_ItemNum = (QueryInt("ItemNum"));
		}
    }
    
    /// <summary>
    /// Row with a group number, a list of skill ids and a weight.
    /// </summary>
    public class EmblemPoolConfig : IConfig
    {

		#region Variable

		protected int m_Group;

		/// <summary>
		/// QueryIntArrayS fills this, and the Skills getter returns the same array reference, so
		/// callers share it.
		/// </summary>
		protected int[] m_Skills;

		protected int m_Weight;

		#endregion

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
		public int[] Skills
		{
			get
			{
				Initialize();
				return m_Skills;
			}
			protected set
			{
				m_Skills = value;
			}
		}
		public int Weight
		{
			get
			{
				Initialize();
				return m_Weight;
			}
			protected set
			{
				m_Weight = value;
			}
		}

		public EmblemPoolConfig()
		{
			m_HasBonus = false;
		}
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields() {
			m_Group = (QueryInt("Group"));
			m_Skills = (QueryIntArrayS("Skills"));
			m_Weight = (QueryInt("Weight"));
		}
    }
    /// <summary>
    /// Pairs EmblemRefineConfig with the path Emblem/EmblemRefineConfig, and publishes itself
    /// through Instance after base.EndInit.
    /// </summary>
    [Config(AppType.Client)]
		public class EmblemRefineConfigCategory : ACategory<EmblemRefineConfig>
		{
			public static EmblemRefineConfigCategory Instance;

			public override Type ConfigType
			{
				get
				{
					return typeof (EmblemRefineConfig);
				}
			}

			public override string ConfigFile
			{
				get
				{
					return "Emblem/EmblemRefineConfig";
				}
			}

			public override void EndInit()
			{
				base.EndInit();
				Instance = this;
			}
		}

    /// <summary>
    /// Refine row keyed by quality. It carries an item and amount, attribute, skill cooldown and
    /// skill level values, an AddQuality number and a description string.
    /// </summary>
    public class EmblemRefineConfig : IConfig
    {

		#region Variable

		protected int m_Quality;

		protected int m_Item;

		protected int m_Amount;

		protected int m_Attr;

		protected int m_SkillCd;

		protected int m_SkillLv;

		protected int m_AddQuality;

		protected string m_Desc;

		#endregion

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
		public int Item
		{
			get
			{
				Initialize();
				return m_Item;
			}
			protected set
			{
				m_Item = value;
			}
		}
		public int Amount
		{
			get
			{
				Initialize();
				return m_Amount;
			}
			protected set
			{
				m_Amount = value;
			}
		}
		public int Attr
		{
			get
			{
				Initialize();
				return m_Attr;
			}
			protected set
			{
				m_Attr = value;
			}
		}
		public int SkillCd
		{
			get
			{
				Initialize();
				return m_SkillCd;
			}
			protected set
			{
				m_SkillCd = value;
			}
		}
		public int SkillLv
		{
			get
			{
				Initialize();
				return m_SkillLv;
			}
			protected set
			{
				m_SkillLv = value;
			}
		}
		public int AddQuality
		{
			get
			{
				Initialize();
				return m_AddQuality;
			}
			protected set
			{
				m_AddQuality = value;
			}
		}
		public string Desc
		{
			get
			{
				Initialize();
				return m_Desc;
			}
			protected set
			{
				m_Desc = value;
			}
		}

		public EmblemRefineConfig()
		{
			m_HasBonus = false;
		}
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields() {
			m_Quality = (QueryInt("Quality"));
			m_Item = (QueryInt("Item"));
			m_Amount = (QueryInt("Amount"));
			m_Attr = (QueryInt("Attr"));
			m_SkillCd = (QueryInt("SkillCd"));
			m_SkillLv = (QueryInt("SkillLv"));
			m_AddQuality = (QueryInt("AddQuality"));
			// Desc is the only string column in this row; the rest are read with QueryInt.
			m_Desc = (QueryString("Desc"));
		}
    }
        /// <summary>
        /// Pairs EmblemResetConfig with Emblem/EmblemResetConfig; like the other categories, it
        /// sets Instance only after base.EndInit.
        /// </summary>
        [Config(AppType.Client)]
		public class EmblemResetConfigCategory : ACategory<EmblemResetConfig>
		{
			public static EmblemResetConfigCategory Instance;

			public override Type ConfigType
			{
				get
				{
					return typeof (EmblemResetConfig);
				}
			}

			public override string ConfigFile
			{
				get
				{
					return "Emblem/EmblemResetConfig";
				}
			}

			public override void EndInit()
			{
				base.EndInit();
				Instance = this;
			}
		}

    /// <summary>
    /// Reset row keyed by quality, with an item and amount plus separate Gold, Stone and Epic
    /// counts.
    /// </summary>
    public class EmblemResetConfig : IConfig
    {

		#region Variable

		protected int m_Quality;

		protected int m_Item;

		protected int m_Amount;

		protected int m_Gold;

		protected int m_Stone;

		protected int m_Epic;

		#endregion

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
		public int Item
		{
			get
			{
				Initialize();
				return m_Item;
			}
			protected set
			{
				m_Item = value;
			}
		}
		public int Amount
		{
			get
			{
				Initialize();
				return m_Amount;
			}
			protected set
			{
				m_Amount = value;
			}
		}
		public int Gold
		{
			get
			{
				Initialize();
				return m_Gold;
			}
			protected set
			{
				m_Gold = value;
			}
		}
		public int Stone
		{
			get
			{
				Initialize();
				return m_Stone;
			}
			protected set
			{
				m_Stone = value;
			}
		}
		public int Epic
		{
			get
			{
				Initialize();
				return m_Epic;
			}
			protected set
			{
				m_Epic = value;
			}
		}

		public EmblemResetConfig()
		{
			m_HasBonus = false;
		}
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields() {
			m_Quality = (QueryInt("Quality"));
			m_Item = (QueryInt("Item"));
			m_Amount = (QueryInt("Amount"));
			m_Gold = (QueryInt("Gold"));
			m_Stone = (QueryInt("Stone"));
			m_Epic = (QueryInt("Epic"));
		}
    }
        /// <summary>
        /// Derives from PlayShopConfigCategory rather than ACategory. Its path sits under Shop, not
        /// Emblem.
        /// </summary>
        [Config(AppType.Client)]
		public class EmblemShopConfigCategory : PlayShopConfigCategory
		{
			public static EmblemShopConfigCategory Instance;

			public override Type ConfigType
			{
				get
				{
					return typeof (EmblemShopConfig);
				}
			}

			public override string ConfigFile
			{
				get
				{
					return "Shop/EmblemShopConfig";
				}
			}

			public override void EndInit()
			{
				base.EndInit();
				Instance = this;
			}
		}

    /// <summary>
    /// Shop row built on PlayShopConfig. It overrides Limit, SaleCount, Quality, CostItem and
    /// CostCount, and adds group, weight, unlock, bonus, icon, description and flag columns of its
    /// own.
    /// </summary>
    public class EmblemShopConfig : PlayShopConfig
    {

		#region Variable

		protected int m_Group;

		protected int m_Weight;

		protected int m_MLockType;

		protected int m_MLockValue;

		protected int m_Limit;

		protected int m_SaleCount;

		protected int m_Quality;

		protected int m_CostItem;

		protected int m_CostCount;

		/// <summary>
		/// Typed as ItemType rather than int, and filled by QueryEnum&lt;ItemType&gt;.
		/// </summary>
		protected ItemType m_BonusType1;

		protected int m_BonusNum1;

		protected int m_BonusId1;

		protected int m_Seed1;

		protected int m_Icon;

		protected string m_Desc;

		protected int m_FlagType;

		/// <summary>
		/// The only Fix64 column here, read with QueryFix64; FlagType beside it is a plain int.
		/// </summary>
		protected Fix64 m_FlagValue;

		#endregion

		/// <summary>
		/// 售价类型分组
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
		/// 权重
		/// </summary>
		public int Weight
		{
			get
			{
				Initialize();
				return m_Weight;
			}
			protected set
			{
				m_Weight = value;
			}
		}

		/// <summary>
		/// 解锁方式
		/// </summary>
		public int MLockType
		{
			get
			{
				Initialize();
				return m_MLockType;
			}
			protected set
			{
				m_MLockType = value;
			}
		}

		/// <summary>
		/// 解锁值
		/// </summary>
		public int MLockValue
		{
			get
			{
				Initialize();
				return m_MLockValue;
			}
			protected set
			{
				m_MLockValue = value;
			}
		}

		/// <summary>
		/// 购买上限（每次刷新）
		/// </summary>
		public override int Limit
		{
			get
			{
				Initialize();
				return m_Limit;
			}
			protected set
			{
				m_Limit = value;
			}
		}

		/// <summary>
		/// 总售出次数
		/// </summary>
		public override int SaleCount
		{
			get
			{
				Initialize();
				return m_SaleCount;
			}
			protected set
			{
				m_SaleCount = value;
			}
		}

		/// <summary>
		/// 品质
		/// </summary>
		public override int Quality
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
		/// 消耗资源
		/// </summary>
		public override int CostItem
		{
			get
			{
				Initialize();
				return m_CostItem;
			}
			protected set
			{
				m_CostItem = value;
			}
		}

		/// <summary>
		/// 消耗数量
		/// </summary>
		public override int CostCount
		{
			get
			{
				Initialize();
				return m_CostCount;
			}
			protected set
			{
				m_CostCount = value;
			}
		}

		/// <summary>
		/// 奖励类型
		/// </summary>
		public ItemType BonusType1
		{
			get
			{
				Initialize();
				return m_BonusType1;
			}
			protected set
			{
				m_BonusType1 = value;
			}
		}

		/// <summary>
		/// 奖励数量
		/// </summary>
		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}

		/// <summary>
		/// 奖励ID
		/// </summary>
		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}

		/// <summary>
		/// 被动效果
		/// </summary>
		public int Seed1
		{
			get
			{
				Initialize();
				return m_Seed1;
			}
			protected set
			{
				m_Seed1 = value;
			}
		}

		/// <summary>
		/// 售价ICON
		/// </summary>
		public int Icon
		{
			get
			{
				Initialize();
				return m_Icon;
			}
			protected set
			{
				m_Icon = value;
			}
		}

		/// <summary>
		/// 描述
		/// </summary>
		public string Desc
		{
			get
			{
				Initialize();
				return m_Desc;
			}
			protected set
			{
				m_Desc = value;
			}
		}

		public int FlagType
		{
			get
			{
				Initialize();
				return m_FlagType;
			}
			protected set
			{
				m_FlagType = value;
			}
		}

		public Fix64 FlagValue
		{
			get
			{
				Initialize();
				return m_FlagValue;
			}
			protected set
			{
				m_FlagValue = value;
			}
		}

		/// <summary>
		/// True here, unlike the other emblem rows; it is set once at construction, before any
		/// column read.
		/// </summary>
		public EmblemShopConfig()
		{
			m_HasBonus = true;
		}
		/// <summary>
		/// Same guard as the other rows: no work when m_Initialized is true, otherwise all columns
		/// are read, then base.Initialize.
		/// </summary>
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields() {
			m_Group = (QueryInt("Group"));
			m_Weight = (QueryInt("Weight"));
			m_MLockType = (QueryInt("MLockType"));
			m_MLockValue = (QueryInt("MLockValue"));
			// The five PlayShopConfig overrides go through their setters, while columns unique to
			// this row are stored straight into fields. Each setter only assigns, so the outcome
			// is the same.
			Limit = (QueryInt("Limit"));
			SaleCount = (QueryInt("SaleCount"));
			Quality = (QueryInt("Quality"));
			CostItem = (QueryInt("CostItem"));
			CostCount = (QueryInt("CostCount"));
			// The enum column is read by a dedicated generic query, not by QueryInt plus a cast.
			m_BonusType1 = (QueryEnum<ItemType>("BonusType1"));
			m_BonusNum1 = (QueryInt("BonusNum1"));
			m_BonusId1 = (QueryInt("BonusId1"));
			m_Seed1 = (QueryInt("Seed1"));
			m_Icon = (QueryInt("Icon"));
			m_Desc = (QueryString("Desc"));
			m_FlagType = (QueryInt("FlagType"));
			m_FlagValue = (QueryFix64("FlagValue"));
		}
    }
    
    /// <summary>
    /// Skill row with group, type, weight, skill id, quality, a maximum level, and an SType array
    /// of ints.
    /// </summary>
    public class EmblemSkillConfig : IConfig
    {

		#region Variable

		protected int m_Group;

		protected int m_Type;

		protected int m_Weight;

		protected int m_Skill;

		protected int m_Quality;

		protected int m_MaxLevel;

		/// <summary>
		/// Shared by reference through the SType getter, so an edit by one caller affects every
		/// later reader.
		/// </summary>
		protected int[] m_SType;

		#endregion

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
		public int Type
		{
			get
			{
				Initialize();
				return m_Type;
			}
			protected set
			{
				m_Type = value;
			}
		}
		public int Weight
		{
			get
			{
				Initialize();
				return m_Weight;
			}
			protected set
			{
				m_Weight = value;
			}
		}
		public int Skill
		{
			get
			{
				Initialize();
				return m_Skill;
			}
			protected set
			{
				m_Skill = value;
			}
		}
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
		public int MaxLevel
		{
			get
			{
				Initialize();
				return m_MaxLevel;
			}
			protected set
			{
				m_MaxLevel = value;
			}
		}
		public int[] SType
		{
			get
			{
				Initialize();
				return m_SType;
			}
			protected set
			{
				m_SType = value;
			}
		}

		public EmblemSkillConfig()
		{
			m_HasBonus = false;
		}
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields() {
			m_Group = (QueryInt("Group"));
			m_Type = (QueryInt("Type"));
			m_Weight = (QueryInt("Weight"));
			m_Skill = (QueryInt("Skill"));
			m_Quality = (QueryInt("Quality"));
			m_MaxLevel = (QueryInt("MaxLevel"));
			// The last read before base.Initialize; all seven fields are set by this point.
			m_SType = (QueryIntArrayS("SType"));
		}
    }
}
