/*
 * Defines the dated level gift pack table on the shared gift pack bases, read from
 * "Giftpack/GiftPackDateLevelConfig". Its category sets the static Instance once base.EndInit
 * returns. Like the dated active table, each row adds a CondArgs integer array to Stage, Rank,
 * Cond, Bonus, Custom and PopupLevel. All seven values load lazily through Initialize.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(ETModel.ConfigType.AppendAll)]
    public class GiftPackDateLevelConfigCategory : GiftPackConfigCategory
    {
		public static GiftPackDateLevelConfigCategory Instance;
		public override System.Type ConfigType
		{
			get { return typeof(GiftPackDateLevelConfig); }
		}
		public override string ConfigFile
		{
			get { return "Giftpack/GiftPackDateLevelConfig"; }
		}

        public override void EndInit() 
        {
			base.EndInit();
			Instance = this;
		}			
	}

    public class GiftPackDateLevelConfig : GiftPackConfig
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
        /// <summary>
        /// CondArgs comes from QueryIntArrayS alongside Cond. The getter hands out the stored array
        /// itself rather than a copy.
        /// </summary>
        protected int[] m_CondArgs;
		public override int[] CondArgs
		{
			get{ Initialize(); return m_CondArgs; }
            protected set{ m_CondArgs = value;}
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

        public GiftPackDateLevelConfig()
        {
            m_HasBonus = false;
        }
        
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
			// Each assignment here goes through an overridden property's protected setter into its
			// field. The order of the reads follows the declaration order, from Stage to
			// PopupLevel.
			CondArgs = base.QueryIntArrayS("CondArgs");	
			Bonus = base.QueryInt("Bonus");	
			Custom = base.QueryIntArrayS("Custom");	
			PopupLevel = base.QueryInt("PopupLevel");	
		}
	}
}
