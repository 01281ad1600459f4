/*
 * Defines the artifact gift pack table on the shared gift pack bases, with rows read from
 * "Giftpack/GiftPackArtifactConfig". The category exposes itself through the static Instance once
 * EndInit finishes. Each row lazily fills Stage, Rank, Cond, Bonus, the Custom array and
 * PopupLevel when any of these properties is first read.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(ETModel.ConfigType.AppendAll)]
    public class GiftPackArtifactConfigCategory : GiftPackConfigCategory
    {
		public static GiftPackArtifactConfigCategory Instance;
		public override System.Type ConfigType
		{
			get { return typeof(GiftPackArtifactConfig); }
		}
		public override string ConfigFile
		{
			get { return "Giftpack/GiftPackArtifactConfig"; }
		}

        /// <summary>
        /// base.EndInit runs before Instance is set, so code reading Instance never sees this
        /// category before its base step is complete.
        /// </summary>
        public override void EndInit() 
        {
			base.EndInit();
			Instance = this;
		}			
	}

    public class GiftPackArtifactConfig : GiftPackConfig
    {	
        protected int m_Stage;
		public override int Stage
		{
			get{ Initialize(); return m_Stage; }
            protected set{ m_Stage = value;}
		}
        protected int m_Rank;
		public override int Rank
		{
			get{ Initialize(); return m_Rank; }
            protected set{ m_Rank = value;}
		}
        protected int m_Cond;
		public override int Cond
		{
			get{ Initialize(); return m_Cond; }
            protected set{ m_Cond = value;}
		}
        protected int m_Bonus;
		public override int Bonus
		{
			get{ Initialize(); return m_Bonus; }
            protected set{ m_Bonus = value;}
		}
        protected int[] m_Custom;
		public override int[] Custom
		{
			get{ Initialize(); return m_Custom; }
            protected set{ m_Custom = value;}
		}
        protected int m_PopupLevel;
		public override int PopupLevel
		{
			get{ Initialize(); return m_PopupLevel; }
            protected set{ m_PopupLevel = value;}
		}

        public GiftPackArtifactConfig()
        {
            m_HasBonus = false;
        }
        
		/// <summary>
		/// Returns false if already initialized; otherwise it loads all six columns and then
		/// returns base.Initialize's result.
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
			Stage = base.QueryInt("Stage");	
			Rank = base.QueryInt("Rank");	
			Cond = base.QueryInt("Cond");	
			Bonus = base.QueryInt("Bonus");	
			Custom = base.QueryIntArrayS("Custom");	
			PopupLevel = base.QueryInt("PopupLevel");	
		}
	}
}
