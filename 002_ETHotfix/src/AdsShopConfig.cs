/*
 * Loads Shop/AdsShopConfig rows as AdsShopConfig objects under a PlayShopConfig-based category,
 * which publishes itself through Instance after EndInit. Each row exposes limits, lock settings,
 * cost, one bonus pair, a sort key and a boolean flag. Every getter calls Initialize first, which
 * fills all eleven fields from keyed queries the first time and then runs base initialization.
 */
using ETModel;

namespace ETHotfix
{
    [Config(1<<8 | 1<<30 | 1<<31)]
    public class AdsShopConfigCategory : PlayShopConfigCategory
    {
        /// <summary>
        /// Null until EndInit completes. The last category object to finish EndInit is the one
        /// stored here.
        /// </summary>
        public static AdsShopConfigCategory Instance;
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;

        }

        public override System.Type ConfigType
        {
            get { return typeof(AdsShopConfig); }
        }

        public override string ConfigFile
        {
            // The table lives under the Shop folder. Every key queried in
            // InitializeGeneratedFields must exist as a column there.
            get { return "Shop/AdsShopConfig"; }
        }
    }

    public class AdsShopConfig : PlayShopConfig
	{
        /// <summary>
        /// The fields stay at their defaults (0, or false for m_IsSelfPurchase) until the query
        /// pass runs.
        /// </summary>
        protected int m_Limit;
        protected int m_SaleCount;
        protected int m_MLockType;
        protected int m_MLockValue;
        protected int m_Quality;
        protected int m_CostItem;
        protected int m_CostCount;
        protected int m_BonusNum1;
        protected int m_BonusId1;
        protected int m_Sort;
        protected bool m_IsSelfPurchase;
    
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
        /// MLockType and MLockValue are declared without override, so they are reachable only
        /// through this row type, unlike Limit, SaleCount, Quality, CostItem, CostCount and Sort.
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
        /// The only boolean column in this table. It is filled by QueryBoolean rather than
        /// QueryInt.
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
        
        public AdsShopConfig()
        {
			// Sets the inherited bonus flag before loading, because the row carries a
			// BonusId1/BonusNum1 pair.
			m_HasBonus = true;
        }
        
        /// <summary>
        /// Returns false once m_Initialized is true. Otherwise it loads the columns and returns
        /// base.Initialize()'s result, so a caller can tell whether a load took place on this call.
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
        /// <summary>
        /// The JIT is told not to inline or optimize this method. The setters assign fields
        /// directly, so nothing here re-triggers Initialize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining |System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]        private void InitializeGeneratedFields()
        {
            Limit = QueryInt("Limit");
            SaleCount = QueryInt("SaleCount");
            MLockType = QueryInt("MLockType");
            MLockValue = QueryInt("MLockValue");
            Quality = QueryInt("Quality");
            CostItem = QueryInt("CostItem");
            CostCount = QueryInt("CostCount");
            // BonusNum1 is read before BonusId1. Each query is independent, so this order has no
            // effect on the loaded values.
            BonusNum1 = QueryInt("BonusNum1");
            BonusId1 = QueryInt("BonusId1");
            Sort = QueryInt("Sort");
            IsSelfPurchase = QueryBoolean("IsSelfPurchase");
            
        }
	}
}
