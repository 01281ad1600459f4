/*
 * Binds the ZoneCupShopConfig row type to the Shop/ZoneCupShopConfig table through a
 * PlayShopConfigCategory. Each row describes one shop entry: purchase limits, quality, cost item
 * and count, one reward, a self-purchase flag and a sort key. The category publishes itself in the
 * static Instance field after the base EndInit. Rows load on the first property read, when
 * Initialize copies the columns with QueryInt, with QueryEnum for the reward type and with
 * QueryBoolean for the flag, then calls the base Initialize.
 */
using ETModel;
using System;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class ZoneCupShopConfigCategory : PlayShopConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs; afterwards refers to the category whose EndInit finished last.
		/// </summary>
		public static ZoneCupShopConfigCategory Instance;

		public override Type ConfigType => typeof(ZoneCupShopConfig);

        public override string ConfigFile => "Shop/ZoneCupShopConfig";

        public override void EndInit()
		{
			base.EndInit();
			ZoneCupShopConfigCategory.Instance = this;
		}
	}

	public class ZoneCupShopConfig : PlayShopConfig
	{
		public ZoneCupShopConfig()
		{
			m_HasBonus = true;
		} 
		
		/// <summary>
		/// Repeat calls return false and read nothing once m_Initialized is set.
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
		
		
		protected int m_Limit;
		/// <summary>
		/// 限量购买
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
		
		
		protected int m_SaleCount;
		/// <summary>
		/// 售卖上限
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
		
		
		protected int m_Quality;
		/// <summary>
		/// 物品品质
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
		
		
		protected int m_CostItem;
		/// <summary>
		/// 购买消耗的物品 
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
		
		
		protected int m_CostCount;
		/// <summary>
		/// 需要消耗物品的数量 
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
		/// Holds an ItemType enum value rather than an int; QueryEnum parses it from the BonusType1
		/// column.
		/// </summary>
		protected ItemType m_BonusType1;
		/// <summary>
		/// 购买获得的物品类型枚举值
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
		
		
		protected int m_BonusNum1;
		/// <summary>
		/// 购买物品获得物品数量 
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
		
		
		protected int m_BonusId1;
		/// <summary>
		/// 购买物品获得物品Id 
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
		
		
		protected bool m_IsSelfPurchase;
		/// <summary>
		/// 可否用钻石购买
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
				m_IsSelfPurchase = value;
			}
		}
		
		
		protected int m_Sort;
		/// <summary>
		/// 物品排序
		/// </summary>
		public override int Sort
		{
			get
			{
				Initialize();
				return m_Sort;
			} 
			protected set
			{
				m_Sort = value;
			}
		}
				/// <summary>
				/// NoInlining and NoOptimization keep the JIT from inlining or optimizing this
				/// loader.
				/// </summary>
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Overriding properties, Limit through CostCount plus Sort, are assigned through their
			// setters, and the rest go straight into fields.
			Limit = this.QueryInt("Limit");
			SaleCount = this.QueryInt("SaleCount");
			Quality = this.QueryInt("Quality");
			CostItem = this.QueryInt("CostItem");
			CostCount = this.QueryInt("CostCount");
			m_BonusType1 = this.QueryEnum<ItemType>("BonusType1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId1 = this.QueryInt("BonusId1");
			// IsSelfPurchase is the only boolean column and is read with QueryBoolean.
			m_IsSelfPurchase = this.QueryBoolean("IsSelfPurchase");
			Sort = this.QueryInt("Sort");
		}

	}
}
