/*
 * Lazily loads one trial shop entry. It overrides the Limit, SaleCount, Quality, CostItem and
 * CostCount members of PlayShopConfig. It adds one bonus described by an ItemType, a count and an
 * id, plus an IsRandom flag. Any getter calls Initialize, which fills all fields once by column
 * name and then runs the base Initialize.
 */
#pragma warning disable ID0001
namespace ETHotfix
{
    public class TrialShopConfig: PlayShopConfig
    {
		public TrialShopConfig()
		{
		    // Sets the inherited m_HasBonus flag to true.
		    m_HasBonus = true;
		}
		
        protected int m_Limit;
        protected int m_SaleCount;
        protected int m_Quality;
        protected int m_CostItem;
        protected int m_CostCount;
        protected ETModel.ItemType m_BonusType1;
        protected int m_BonusNum1;
        protected int m_BonusId1;
        protected bool m_IsRandom;
        /// <summary>
        /// These overrides call Initialize before they return, so the first read loads the whole
        /// entry.
        /// </summary>
        public override int Limit { get { Initialize(); return m_Limit; } protected set => m_Limit = value; }
        public override int SaleCount { get { Initialize(); return m_SaleCount; } protected set => m_SaleCount = value; }
        public override int Quality { get { Initialize(); return m_Quality; } protected set => m_Quality = value; }
        public override int CostItem { get { Initialize(); return m_CostItem; } protected set => m_CostItem = value; }
        public override int CostCount { get { Initialize(); return m_CostCount; } protected set => m_CostCount = value; }
        /// <summary>
        /// The single bonus slot carries its own ItemType, unlike the theme records, whose bonus
        /// slots have only an id and a count.
        /// </summary>
        public ETModel.ItemType BonusType1 { get { Initialize(); return m_BonusType1; } protected set => m_BonusType1 = value; }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set => m_BonusNum1 = value; }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set => m_BonusId1 = value; }
        public bool IsRandom { get { Initialize(); return m_IsRandom; } protected set => m_IsRandom = value; }
	
        /// <summary>
        /// Returns false with no work once m_Initialized is set; otherwise it loads the fields and
        /// returns the base result.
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
    	
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// The shop fields go through setters that do not re-enter Initialize.
			Limit = QueryInt("Limit");
			SaleCount = QueryInt("SaleCount");
			Quality = QueryInt("Quality");
			CostItem = QueryInt("CostItem");
			CostCount = QueryInt("CostCount");
            // QueryEnum parses the BonusType1 column into an ETModel.ItemType value.
            m_BonusType1 = QueryEnum<ETModel.ItemType>("BonusType1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId1 = QueryInt("BonusId1");
            m_IsRandom = QueryBoolean("IsRandom");
        }
    }
}
