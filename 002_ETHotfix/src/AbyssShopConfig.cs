/*
 * Defines a shop table loaded from "Shop/AbyssShopConfig", whose category and rows extend
 * PlayShopConfigCategory and PlayShopConfig. Rows back the base's overridable Limit, SaleCount,
 * Quality, CostItem, CostCount and Sort with their own fields. They add lock, single-bonus and
 * IsSelfPurchase columns. Every getter calls Initialize, so the first read of any property loads
 * all twelve columns. The category stores itself as Instance once EndInit has run.
 */
using System;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// ÉîÔÏ¹¦ÄÜÉÌµê 85 ÉÌ¼Ò±í
	/// </summary>
	[Config(-1073741568)]
	public class AbyssShopConfigCategory : PlayShopConfigCategory
	{
		public static AbyssShopConfigCategory Instance;
		public override Type ConfigType
		{
			get
			{
				return typeof(AbyssShopConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Shop/AbyssShopConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// This is set after base.EndInit completes, and Instance is null until then.
			AbyssShopConfigCategory.Instance = this;
		}
	}

	public class AbyssShopConfig : PlayShopConfig
	{
		#region FieldProtoBuf
		protected Int32 m_Limit; /// ´Î¼Ç¼±í»ñµÃ
		protected Int32 m_SaleCount; /// ´Î¼Ç¼±í»ñµÃ
		protected Int32 m_MLockType;
		protected Int32 m_MLockValue;
		protected Int32 m_Quality;
		protected Int32 m_CostItem;
		protected Int32 m_CostCount;
		protected ItemType m_BonusType1; /// ½±Àø
		protected Int32 m_BonusNum1;
		protected Int32 m_BonusId1;
		protected Int32 m_Sort;
		protected Boolean m_IsSelfPurchase;
		#endregion

		#region PropertyProtoBuf
		/// <summary>
		/// Overrides the PlayShopConfig member, so code holding the base type also gets this row's
		/// lazily loaded value.
		/// </summary>
		public override Int32 Limit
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

		public override Int32 SaleCount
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

		public Int32 MLockType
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

		public Int32 MLockValue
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

		public override Int32 Quality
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

		public override Int32 CostItem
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

		public override Int32 CostCount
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

		public Int32 BonusNum1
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

		public Int32 BonusId1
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

		public override Int32 Sort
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

		public Boolean IsSelfPurchase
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

		#endregion

		public AbyssShopConfig()
		{
			// Unlike AbyssAttrConfig, AbyssMatchConfig and AbyssSpellConfig, this row type sets
			// the inherited m_HasBonus flag to true. It carries BonusType1, BonusNum1 and BonusId1
			// columns.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			return base.Initialize();
		}

		#region Proto
		/// <summary>
		/// NoInlining and NoOptimization stop the JIT from inlining or optimizing this method.
		/// Columns assigned through properties such as Limit go through the protected setters,
		/// which write the field without calling Initialize. Reading a property here would instead
		/// call Initialize again before the first call has returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.Limit = this.QueryInt("Limit");
			this.SaleCount = this.QueryInt("SaleCount");
			this.m_MLockType = this.QueryInt("MLockType");
			this.m_MLockValue = this.QueryInt("MLockValue");
			this.Quality = this.QueryInt("Quality");
			this.CostItem = this.QueryInt("CostItem");
			this.CostCount = this.QueryInt("CostCount");
			// BonusType1 is parsed into the ItemType enum rather than kept as a number.
			this.m_BonusType1 = this.QueryEnum<ItemType>("BonusType1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.Sort = this.QueryInt("Sort");
			this.m_IsSelfPurchase = this.QueryBoolean("IsSelfPurchase");
		}

		#endregion
	}
}
