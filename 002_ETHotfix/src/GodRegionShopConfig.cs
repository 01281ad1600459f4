/*
 * Defines a client-side shop table under Shop whose category and rows extend
 * PlayShopConfigCategory and PlayShopConfig. The category reports its row type and file and sets
 * the static Instance after base.EndInit. Each row reads twelve columns on its first property
 * access: the PlayShopConfig overrides Limit, SaleCount, Quality, CostItem, CostCount and Sort,
 * plus MLockType, one typed bonus and two boolean flags. Compared with the GodFall shop row, it
 * has no MLockValue column but adds IsRandom and IsSelfPurchase.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(AConfigComponet.CLIENT)]
	public class GodRegionShopConfigCategory : PlayShopConfigCategory 
	{
		public static GodRegionShopConfigCategory Instance;
		public override Type ConfigType { get { return typeof(GodRegionShopConfig); }}
		public override string ConfigFile { get { return "Shop/GodRegionShopConfig"; }}

		public override void EndInit()
		{
			base.EndInit();
			// Instance is assigned only after base.EndInit returns, so until then it holds null.
			Instance = this;
		}
	}

	public class GodRegionShopConfig : PlayShopConfig
	{
		protected int m_Limit;
		public override int Limit
		{
			get
			{
				Initialize();
				return this.m_Limit;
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
				return this.m_SaleCount;
			}

			protected set
			{
				this.m_SaleCount = value;
			}
		}
		/// <summary>
		/// MLockType is not a PlayShopConfig override, so it is reachable only through a
		/// GodRegionShopConfig reference.
		/// </summary>
		protected int m_MLockType;
		public int MLockType
		{
			get
			{
				Initialize();
				return this.m_MLockType;
			}

			protected set
			{
				this.m_MLockType = value;
			}
		}
		protected int m_Quality;
		public override int Quality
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
		protected int m_CostItem;
		public override int CostItem
		{
			get
			{
				Initialize();
				return this.m_CostItem;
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
				return this.m_CostCount;
			}

			protected set
			{
				this.m_CostCount = value;
			}
		}
		protected ItemType m_BonusType1;
		public ItemType BonusType1
		{
			get
			{
				Initialize();
				return this.m_BonusType1;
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
				return this.m_BonusId1;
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
				return this.m_BonusNum1;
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
				return this.m_Sort;
			}

			protected set
			{
				this.m_Sort = value;
			}
		}
		/// <summary>
		/// The backing booleans hold false until the fill runs, but the getters call Initialize
		/// first, so callers see the loaded value.
		/// </summary>
		protected bool m_IsRandom;
		public bool IsRandom
		{
			get
			{
				Initialize();
				return this.m_IsRandom;
			}

			protected set
			{
				this.m_IsRandom = value;
			}
		}
		protected bool m_IsSelfPurchase;
		public bool IsSelfPurchase
		{
			get
			{
				Initialize();
				return this.m_IsSelfPurchase;
			}

			protected set
			{
				this.m_IsSelfPurchase = value;
			}
		}

		public GodRegionShopConfig()
		{
			this.m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if(this.m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Limit = this.QueryInt("Limit");
			this.SaleCount = this.QueryInt("SaleCount");
			this.MLockType = this.QueryInt("MLockType");
			this.Quality = this.QueryInt("Quality");
			this.CostItem = this.QueryInt("CostItem");
			this.CostCount = this.QueryInt("CostCount");
			// BonusType1 is the single enum column, parsed as ItemType.
			this.BonusType1 = this.QueryEnum<ItemType>("BonusType1");
			this.BonusId1 = this.QueryInt("BonusId1");
			this.BonusNum1 = this.QueryInt("BonusNum1");
			this.Sort = this.QueryInt("Sort");
			// The two flags are read with QueryBoolean, after Sort, in the same order as their
			// property declarations.
			this.IsRandom = this.QueryBoolean("IsRandom");
			this.IsSelfPurchase = this.QueryBoolean("IsSelfPurchase");
		}
	}
}
