/*
 * Holds one row of fish rod level settings: a level, a rate, a cost item and a cost count, each
 * read as an integer through the base QueryInt. The values load lazily, because every getter calls
 * Initialize, which fills all four fields together on a call that finds m_Initialized unset.
 */
namespace ETHotfix
{
    public class FishRodLevelConfig : MultiAttrConfigBase
    {	
        protected int m_Level;
		public int Level
		{
			get{ Initialize(); return m_Level; }
            protected set{ m_Level = value;}
		}
        protected int m_Rate;
		public int Rate
		{
			get{ Initialize(); return m_Rate; }
            protected set{ m_Rate = value;}
		}
        protected int m_CostItem;
		public int CostItem
		{
			get{ Initialize(); return m_CostItem; }
            protected set{ m_CostItem = value;}
		}
        protected int m_CostCount;
		public int CostCount
		{
			get{ Initialize(); return m_CostCount; }
            protected set{ m_CostCount = value;}
		}

        public FishRodLevelConfig()
        {
            m_HasBonus = false;
        }
        
		/// <summary>
		/// Returns false at once if already initialized; otherwise the four fields are filled
		/// first, and the result of base.Initialize is returned.
		/// </summary>
		public override bool Initialize() 
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
        
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields() 
		{
			m_Level = base.QueryInt("Level");	
			m_Rate = base.QueryInt("Rate");	
			m_CostItem = base.QueryInt("CostItem");	
			m_CostCount = base.QueryInt("CostCount");	
		}
	}
}
