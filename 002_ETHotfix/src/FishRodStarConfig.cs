/*
 * Defines the fish rod star table and the category that loads it. FishRodStarConfigCategory names
 * the row type and the resource path "Fish/FishRodStarConfig", and publishes itself through the
 * static Instance after base.EndInit. Each FishRodStarConfig row reads four integer columns and
 * two Fix64 columns the first time any property is read, through Initialize.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(ETModel.ConfigType.AppendAll)]
    public class FishRodStarConfigCategory : ACategory<FishRodStarConfig>
    {
		public static FishRodStarConfigCategory Instance;
		public override System.Type ConfigType
		{
			get { return typeof(FishRodStarConfig); }
		}
		public override string ConfigFile
		{
			get { return "Fish/FishRodStarConfig"; }
		}

        /// <summary>
        /// Instance is assigned only after base.EndInit returns, so it stays null until this method
        /// has run. A later EndInit on another category object replaces the reference.
        /// </summary>
        public override void EndInit() 
        {
			base.EndInit();
			Instance = this;
		}			
	}

    public class FishRodStarConfig : IConfig
    {	
        protected int m_Star;
		public int Star
		{
			get{ Initialize(); return m_Star; }
            protected set{ m_Star = value;}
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
        protected int m_Icon;
		public int Icon
		{
			get{ Initialize(); return m_Icon; }
            protected set{ m_Icon = value;}
		}
        protected Fix64 m_AttrValue;
		public Fix64 AttrValue
		{
			get{ Initialize(); return m_AttrValue; }
            protected set{ m_AttrValue = value;}
		}
        protected Fix64 m_FishAtlasAttrRate;
		public Fix64 FishAtlasAttrRate
		{
			get{ Initialize(); return m_FishAtlasAttrRate; }
            protected set{ m_FishAtlasAttrRate = value;}
		}

        public FishRodStarConfig()
        {
            m_HasBonus = false;
        }
        
		/// <summary>
		/// Returns false without reading anything once m_Initialized is set. On a first call it
		/// reads every column, including the two QueryFix64 ones, and then delegates to
		/// base.Initialize.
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
			m_Star = base.QueryInt("Star");	
			m_CostItem = base.QueryInt("CostItem");	
			m_CostCount = base.QueryInt("CostCount");	
			m_Icon = base.QueryInt("Icon");	
			m_AttrValue = base.QueryFix64("AttrValue");	
			m_FishAtlasAttrRate = base.QueryFix64("FishAtlasAttrRate");	
		}
	}
}
