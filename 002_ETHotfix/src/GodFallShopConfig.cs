/*
 * Defines a client-side shop table whose category and rows extend PlayShopConfigCategory and
 * PlayShopConfig. The category reports its row type and a file path under Shop, and it publishes
 * itself in the static Instance once base.EndInit has completed. Each row holds eleven columns.
 * Six of them override PlayShopConfig members: Limit, SaleCount, Quality, CostItem, CostCount and
 * Sort. The two MLock columns and the single typed bonus belong only to this row. All of them load
 * together the first time any getter runs Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(AConfigComponet.CLIENT)]
	public class GodFallShopConfigCategory : PlayShopConfigCategory 
	{
		public static GodFallShopConfigCategory Instance;
		public override Type ConfigType { get { return typeof(GodFallShopConfig); }}
		public override string ConfigFile { get { return "Shop/GodFallShopConfig"; }}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class GodFallShopConfig : PlayShopConfig
	{
		protected int m_Limit;
		/// <summary>
		/// Overriding the base Limit means that reads through a PlayShopConfig reference land here
		/// and get the lazily loaded value.
		/// </summary>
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
		/// MLockType and MLockValue are plain ints that are not part of the PlayShopConfig
		/// overrides, so they are visible only through a GodFallShopConfig reference.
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
		protected int m_MLockValue;
		public int MLockValue
		{
			get
			{
				Initialize();
				return this.m_MLockValue;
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
		/// <summary>
		/// BonusType1 is typed as ItemType, so its column is parsed with QueryEnum rather than
		/// QueryInt.
		/// </summary>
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

		public GodFallShopConfig()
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
			this.MLockValue = this.QueryInt("MLockValue");
			this.Quality = this.QueryInt("Quality");
			this.CostItem = this.QueryInt("CostItem");
			this.CostCount = this.QueryInt("CostCount");
			// This is the only enum column in the row; the other ten columns go through QueryInt.
			this.BonusType1 = this.QueryEnum<ItemType>("BonusType1");
			this.BonusId1 = this.QueryInt("BonusId1");
			this.BonusNum1 = this.QueryInt("BonusNum1");
			this.Sort = this.QueryInt("Sort");
		}
	}
}
