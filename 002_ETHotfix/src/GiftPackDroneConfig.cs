/*
 * Defines the drone gift pack table on the shared gift pack bases, loaded from
 * "Giftpack/GiftPackDroneConfig". The category publishes itself through the static Instance after
 * base.EndInit. Each row overrides Stage, Rank, Cond, Bonus, Custom and PopupLevel, and all six
 * are read from the row when any one of them is first accessed.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(ETModel.ConfigType.AppendAll)]
    public class GiftPackDroneConfigCategory : GiftPackConfigCategory
    {
		public static GiftPackDroneConfigCategory Instance;
		public override System.Type ConfigType
		{
			get { return typeof(GiftPackDroneConfig); }
		}
		public override string ConfigFile
		{
			get { return "Giftpack/GiftPackDroneConfig"; }
		}

        /// <summary>
        /// Instance stays null until this runs. Each EndInit call overwrites it, so the most recent
        /// category object is the one exposed.
        /// </summary>
        public override void EndInit() 
        {
			base.EndInit();
			Instance = this;
		}			
	}

    public class GiftPackDroneConfig : GiftPackConfig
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

        public GiftPackDroneConfig()
        {
            m_HasBonus = false;
        }
        
		/// <summary>
		/// Returns false when m_Initialized is already set. Otherwise it reads the six columns and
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
