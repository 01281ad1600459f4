/*
 * Binds the shop table at "Shop/CampWarShopConfig" to its row type CampWarShopConfig and exposes
 * the category through the static Instance once EndInit completes. A row carries a limit, a sale
 * count, two lock columns, quality, a cost item and count, a sort value and one bonus. The bonus
 * type is parsed as an ETModel.ItemType enum. Every getter calls Initialize, which fills all
 * eleven fields in one pass on the first access and returns early once m_Initialized is set.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// The AppType flags are OR-ed into one value and cast to int for the attribute.
	/// </summary>
	[ConfigAttribute((int)(AppType.AllServer | (AppType.Client | AppType.Benchmark)))]
	public class CampWarShopConfigCategory : PlayShopConfigCategory
	{
		/// <summary>
		/// Stays null until EndInit runs; the last instance to finish EndInit is the one stored.
		/// </summary>
		public static CampWarShopConfigCategory Instance;
		public override System.Type ConfigType
		{
			get
			{
				return typeof(CampWarShopConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "Shop/CampWarShopConfig";
			}
		}
		public override void EndInit()
		{
			// base.EndInit runs before the assignment, so Instance is set only after the base step
			// has returned normally.
			base.EndInit();
			Instance = this;
		}
	}
	public class CampWarShopConfig: PlayShopConfig
	{
		protected int m_Limit;
		
		public override int Limit
		{
			get
			{
				// Limit overrides a base member, so base code that reads it also triggers the lazy
				// column load.
				Initialize();
				return m_Limit;
			}
			protected set
			{
				this.m_Limit = value;
			}
		}
		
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
		
		protected int m_MLockType;
		
		/// <summary>
		/// MLockType and MLockValue are declared here rather than overriding base members, so they
		/// can be read only through a CampWarShopConfig reference.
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
		
		protected int m_CostCount;
		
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
		
		/// <summary>
		/// Typed as ETModel.ItemType instead of int, unlike the other bonus columns.
		/// </summary>
		protected ETModel.ItemType m_BonusType1;
		
		public ETModel.ItemType BonusType1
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
		
		public CampWarShopConfig()
		{
			// Sets the inherited m_HasBonus flag before any column is read.
			this.m_HasBonus = true;
		}

		/// <summary>
		/// Returns false at once when m_Initialized is true. Otherwise it loads the columns and
		/// returns base.Initialize's result.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}
		
		/// <summary>
		/// NoInlining and NoOptimization keep this as a separate, unoptimized method in the JIT.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Overridden members such as Limit, SaleCount, Quality, CostItem, CostCount and Sort
			// are set through their setters. The members declared only here are assigned directly
			// to fields.
			this.Limit = this.QueryInt("Limit");
			this.SaleCount = this.QueryInt("SaleCount");
			this.m_MLockType = this.QueryInt("MLockType");
			this.m_MLockValue = this.QueryInt("MLockValue");
			this.Quality = this.QueryInt("Quality");
			this.CostItem = this.QueryInt("CostItem");
			this.CostCount = this.QueryInt("CostCount");
			// The only column read with QueryEnum, so the stored value is an ItemType rather than
			// a raw int.
			this.m_BonusType1 = this.QueryEnum<ETModel.ItemType>("BonusType1");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.Sort = this.QueryInt("Sort");
		}
	}
}
