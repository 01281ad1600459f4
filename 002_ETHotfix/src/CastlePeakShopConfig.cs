/*
 * Defines the castle peak shop: a PlayShopConfigCategory pointing at Shop/CastlePeakShopConfig and
 * a PlayShopConfig row. Limit, SaleCount, Quality, CostItem, CostCount and Sort override base
 * members and are filled through their setters. MLockType, BonusType1, BonusId1, BonusNum1,
 * IsRandom and IsSelfPurchase exist only here and are written straight to fields. All of them get
 * their values in the same lazy Initialize step, which reads the twelve columns and then calls
 * PlayShopConfig.Initialize.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config]
    public class CastlePeakShopConfigCategory : PlayShopConfigCategory
    {
        public override System.Type ConfigType => typeof(CastlePeakShopConfig);

        public static CastlePeakShopConfigCategory Instance;

        public override string ConfigFile => "Shop/CastlePeakShopConfig";

        public override void EndInit()
        {
            base.EndInit();
			// Instance is stored only after base.EndInit completes.
			Instance = this;
        }
	}

	public class CastlePeakShopConfig: PlayShopConfig
	{
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Limit = QueryInt("Limit");
			SaleCount = QueryInt("SaleCount");
			m_MLockType = QueryInt("MLockType");
			Quality = QueryInt("Quality");
			// The cost here is a single item id and count, unlike the array pair in
			// CarnivalShopConfig.
			CostItem = QueryInt("CostItem");
			CostCount = QueryInt("CostCount");
			// BonusType1 is parsed into the ItemType enum by QueryEnum rather than kept as a raw
			// number.
			m_BonusType1 = QueryEnum<ItemType>("BonusType1");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			Sort = QueryInt("Sort");
			// IsRandom and IsSelfPurchase are the only boolean columns, read with QueryBoolean.
			m_IsRandom = QueryBoolean("IsRandom");
			m_IsSelfPurchase = QueryBoolean("IsSelfPurchase");
		}

		protected int m_Limit;

		/// <summary>
		/// Overrides the base member, so code holding a PlayShopConfig still goes through this lazy
		/// getter.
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
		protected int m_MLockType;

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
				m_Quality = value;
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
				m_CostItem = value;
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
				m_CostCount = value;
			}
		}
		protected ItemType m_BonusType1;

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
				m_BonusId1 = value;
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
				m_BonusNum1 = value;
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
				m_Sort = value;
			}
		}
		protected bool m_IsRandom;

		public bool IsRandom
		{
			get
			{
				Initialize();
				return m_IsRandom;
			}
			protected set
			{
				m_IsRandom = value;
			}
		}
		protected bool m_IsSelfPurchase;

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

		public CastlePeakShopConfig()
		{
			// True, because the row carries a bonus id and count.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Rows that are already initialized return false here and are not queried again.
			if (m_Initialized)
				return false;

#pragma warning disable
			InitializeGeneratedFields();
#pragma warning restore

			return base.Initialize();
		}
	}
}
