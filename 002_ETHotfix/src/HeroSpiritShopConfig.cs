/*
 * Turns one hero spirit shop row into typed properties on top of PlayShopConfig. Each getter first
 * calls Initialize. On its first run, Initialize reads every column by name through the Query
 * helpers into the protected backing fields, then returns the base Initialize result. Later reads
 * skip the column reads because Initialize returns early once m_Initialized is true. Six
 * properties override base members, so code that holds a PlayShopConfig sees these values. The
 * lock, bonus and self-purchase values can only be reached through this type.
 */
namespace ETHotfix
{
	public class HeroSpiritShopConfig : PlayShopConfig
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

		protected int m_Sort;
		public override int Sort {
			get {
				Initialize();
				return m_Sort;
			}
			protected set {
				m_Sort = value;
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

		public HeroSpiritShopConfig()
		{
			// The flag is fixed per type rather than read from the data: this row type is marked
			// as carrying a bonus, matching its BonusId1 and BonusNum1 columns.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// A repeat call returns false and leaves the fields as first read, so every getter can
			// call Initialize on each access without reloading.
			if (m_Initialized)
				return false;

			// Columns are read before the base step, so the backing fields are already filled by
			// the time base.Initialize produces the result returned to the caller.
			InitializeGeneratedFields();

			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Assigning through an override's setter only stores the value. Setters never call
			// Initialize, so these writes do not re-enter the load; the direct field writes below
			// have the same effect.
			Limit = QueryInt("Limit");
			SaleCount = QueryInt("SaleCount");
			m_MLockType = QueryInt("MLockType");
			m_MLockValue = QueryInt("MLockValue");
			Quality = QueryInt("Quality");
			CostItem = QueryInt("CostItem");
			CostCount = QueryInt("CostCount");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			Sort = QueryInt("Sort");
			m_IsSelfPurchase = QueryBoolean("IsSelfPurchase");
		}
	}
}
