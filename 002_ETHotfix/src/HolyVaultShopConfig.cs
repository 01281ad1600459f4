/*
 * Defines the holy vault shop table. A PlayShopConfigCategory subclass loads
 * Shop/HolyVaultShopConfig and exposes itself as Instance, and each row is a PlayShopConfig. Rows
 * override the base shop members Limit, SaleCount, Quality, CostItem and CostCount. They add lock
 * values, one typed bonus slot, a layout weight and a self-purchase flag. Every getter calls
 * Initialize, whose first run reads all twelve columns and then passes on to the base Initialize;
 * later calls return false at once.
 */
using System;

namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class HolyVaultShopConfigCategory: PlayShopConfigCategory
	{
		public static HolyVaultShopConfigCategory Instance;

		public override Type ConfigType => typeof(HolyVaultShopConfig);

		/// <summary>
		/// The path is relative, with the Shop subfolder placed ahead of the table name.
		/// </summary>
		public override string ConfigFile => "Shop/HolyVaultShopConfig";
		public override void EndInit()
		{
			base.EndInit();

			Instance = this;
		}
	}

	public class HolyVaultShopConfig: PlayShopConfig
	{
		protected int m_Limit;
		public override int Limit {
			get {
				Initialize();
				return m_Limit;
			}
			protected set {
				m_Limit = value;
			}
		}

		protected int m_SaleCount;
		public override int SaleCount {
			get {
				Initialize();
				return m_SaleCount;
			}
			protected set {
				m_SaleCount = value;
			}
		}

		protected int m_MLockType;
		public int MLockType {
			get {
				Initialize();
				return m_MLockType;
			}
			protected set {
				m_MLockType = value;
			}
		}

		protected int m_MLockValue;
		public int MLockValue {
			get {
				Initialize();
				return m_MLockValue;
			}
			protected set {
				m_MLockValue = value;
			}
		}

		protected int m_Quality;
		public override int Quality {
			get {
				Initialize();
				return m_Quality;
			}
			protected set {
				m_Quality = value;
			}
		}

		protected int m_CostItem;
		public override int CostItem {
			get {
				Initialize();
				return m_CostItem;
			}
			protected set {
				m_CostItem = value;
			}
		}

		protected int m_CostCount;
		public override int CostCount {
			get {
				Initialize();
				return m_CostCount;
			}
			protected set {
				m_CostCount = value;
			}
		}

		protected ETModel.ItemType m_BonusType1;
		/// <summary>
		/// Unlike HeroSpiritShopConfig, this shop row gives its bonus an ItemType, parsed with
		/// QueryEnum.
		/// </summary>
		public ETModel.ItemType BonusType1 {
			get {
				Initialize();
				return m_BonusType1;
			}
			protected set {
				m_BonusType1 = value;
			}
		}

		protected int m_BonusNum1;
		public int BonusNum1 {
			get {
				Initialize();
				return m_BonusNum1;
			}
			protected set {
				m_BonusNum1 = value;
			}
		}

		protected int m_BonusId1;
		public int BonusId1 {
			get {
				Initialize();
				return m_BonusId1;
			}
			protected set {
				m_BonusId1 = value;
			}
		}

		protected int m_LayoutWeight;
		public int LayoutWeight {
			get {
				Initialize();
				return m_LayoutWeight;
			}
			protected set {
				m_LayoutWeight = value;
			}
		}

		protected bool m_IsSelfPurchase;
		public bool IsSelfPurchase {
			get {
				Initialize();
				return m_IsSelfPurchase;
			}
			protected set {
				m_IsSelfPurchase = value;
			}
		}

		public HolyVaultShopConfig()
		{
			// The flag is set true because the row has a bonus slot.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();

			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Limit = QueryInt("Limit");
			SaleCount = QueryInt("SaleCount");
			m_MLockType = QueryInt("MLockType");
			m_MLockValue = QueryInt("MLockValue");
			Quality = QueryInt("Quality");
			CostItem = QueryInt("CostItem");
			CostCount = QueryInt("CostCount");
			// BonusNum1 is read before BonusId1 here, the reverse of the order the other tables in
			// this code use.
			m_BonusType1 = QueryEnum<ETModel.ItemType>("BonusType1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId1 = QueryInt("BonusId1");
			m_LayoutWeight = QueryInt("LayoutWeight");
			m_IsSelfPurchase = QueryBoolean("IsSelfPurchase");
		}
	}
}
