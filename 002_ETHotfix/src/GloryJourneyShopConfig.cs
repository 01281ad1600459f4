/*
 * Defines the category and row classes for the Glory Journey shop at Shop/GloryJourneyShopConfig,
 * built on the PlayShopConfigCategory and PlayShopConfig bases. The row overrides the base's
 * Limit, SaleCount, Quality, CostItem, CostCount and Sort properties. It also adds its own unlock
 * type and value, a single reward slot and a self-purchase flag. Every getter calls Initialize,
 * which on its first pass reads the twelve columns and then runs the base Initialize. Overridden
 * properties are assigned through their setters and the added ones straight into fields.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// 荣耀之路商店
	[ConfigAttribute(-1073741568)]
	public class GloryJourneyShopConfigCategory: PlayShopConfigCategory
	{
		
		/// <summary>
		/// Null until EndInit runs on this category; each later call replaces it.
		/// </summary>
		public static GloryJourneyShopConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof(GloryJourneyShopConfig);
			}
		}

		/// 配置表的位置
		public override string ConfigFile
		{
			get
			{
				return "Shop/GloryJourneyShopConfig";
			}
		}
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// 荣耀之路商店实体类
	public class GloryJourneyShopConfig:PlayShopConfig
	{
		
		/// 限购数量
		protected int m_Limit;

		/// <summary>
		/// Overrides the base property, so code holding a PlayShopConfig reference also gets this
		/// lazily loaded value.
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
			    this.m_Limit = value;
			}
		}
		
		/// 人均销售数量
		protected int m_SaleCount;

		public override int SaleCount
		{
			get
			{
				Initialize();
				return m_SaleCount;
			}
			protected set
			{
			    this.m_SaleCount = value;
			}
		}
		
		/// 主解锁类型
		protected int m_MLockType;

		/// <summary>
		/// Declared here rather than overriding a base member, so it is read through a
		/// GloryJourneyShopConfig reference.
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
			    this.m_MLockType = value;
			}
		}
		
		/// 主解锁类型参数
		protected int m_MLockValue;

		public int MLockValue
		{
			get
			{
				Initialize();
				return m_MLockValue;
			}
			protected set
			{
			    this.m_MLockValue = value;
			}
		}
		
		/// 品质[PS_Quality]
		protected int m_Quality;

		public override int Quality
		{
			get
			{
				Initialize();
				return m_Quality;
			}
			protected set
			{
			    this.m_Quality = value;
			}
		}
		
		/// 消耗道具
		protected int m_CostItem;

		public override int CostItem
		{
			get
			{
				Initialize();
				return m_CostItem;
			}
			protected set
			{
			    this.m_CostItem = value;
			}
		}
		
		/// 单价消耗道具数量
		protected int m_CostCount;

		/// <summary>
		/// Unit cost, as read from the CostCount column; no multiplication by purchase quantity
		/// happens in this class.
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
			    this.m_CostCount = value;
			}
		}
		
		/// 道具类型[PG_BonusType]1
		protected ItemType  m_BonusType1;

		public ItemType  BonusType1
		{
			get
			{
				Initialize();
				return m_BonusType1;
			}
			protected set
			{
			    this.m_BonusType1 = value;
			}
		}
		
		/// 道具数量1
		protected int m_BonusNum1;

		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
			    this.m_BonusNum1 = value;
			}
		}
		
		/// 道具ID1
		protected int m_BonusId1;

		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
			    this.m_BonusId1 = value;
			}
		}
		
		/// 排序
		protected int m_Sort;

		public override int Sort
		{
			get
			{
				Initialize();
				return m_Sort;
			}
			protected set
			{
			    this.m_Sort = value;
			}
		}
		
		/// 可自购买
		protected bool m_IsSelfPurchase;

		/// <summary>
		/// Parsed by QueryBoolean during the first Initialize.
		/// </summary>
		public bool IsSelfPurchase
		{
			get
			{
				Initialize();
				return m_IsSelfPurchase;
			}
			protected set
			{
			    this.m_IsSelfPurchase = value;
			}
		}
		
		/// 初始化方法
		public GloryJourneyShopConfig()
		{
			// Sets the inherited m_HasBonus flag to true before any column is read.
			m_HasBonus = true;
		}
		
		/// 配表加载载后处理（数据验证、索引创建）在此方法中处理
		public override bool Initialize()
		{
			// Returns false on later calls once m_Initialized is true, keeping the first values.
			if (m_Initialized) return false;
			
			this.InitializeGeneratedFields();
			
			// On the first pass the caller receives the result of base.Initialize.
			return base.Initialize();
		}

		/// 序列化配表数据
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// 限购数量
			Limit = QueryInt("Limit");
			
			// 人均销售数量
			SaleCount = QueryInt("SaleCount");
			
			// 主解锁类型
			m_MLockType = QueryInt("MLockType");
			
			// 主解锁类型参数
			m_MLockValue = QueryInt("MLockValue");
			
			// 品质[PS_Quality]
			Quality = QueryInt("Quality");
			
			// 消耗道具
			CostItem = QueryInt("CostItem");
			
			// 单价消耗道具数量
			CostCount = QueryInt("CostCount");
			
			// 道具类型[PG_BonusType]1
			m_BonusType1 = QueryEnum<ItemType>("BonusType1");
			
			// 道具数量1
			m_BonusNum1 = QueryInt("BonusNum1");
			
			// 道具ID1
			m_BonusId1 = QueryInt("BonusId1");
			
			// 排序
			Sort = QueryInt("Sort");
			
			// 可自购买
			m_IsSelfPurchase = QueryBoolean("IsSelfPurchase");
			
		}
	}
}
