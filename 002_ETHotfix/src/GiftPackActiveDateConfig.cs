/*
 * Defines the dated active gift pack table on the shared gift pack bases, loaded from
 * "Giftpack/GiftPackActiveDateConfig". Its category publishes the static Instance after
 * base.EndInit. Besides the usual Stage, Rank, Cond, Bonus, Custom and PopupLevel, each row also
 * carries a CondArgs integer array. All seven values are filled by Initialize on the first
 * property read.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(ETModel.ConfigType.AppendAll)]
    public class GiftPackActiveDateConfigCategory : GiftPackConfigCategory
    {
		public static GiftPackActiveDateConfigCategory Instance;
		public override System.Type ConfigType
		{
			get { return typeof(GiftPackActiveDateConfig); }
		}
		public override string ConfigFile
		{
			get { return "Giftpack/GiftPackActiveDateConfig"; }
		}

        public override void EndInit() 
        {
			base.EndInit();
			Instance = this;
		}			
	}

    public class GiftPackActiveDateConfig : GiftPackConfig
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
        /// CondArgs is read with QueryIntArrayS, the same way as Custom. The getter returns the
        /// stored array, not a copy.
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

        public GiftPackActiveDateConfig()
        {
            m_HasBonus = false;
        }
        
		/// <summary>
		/// On the first call the seven columns are read in declaration order before base.Initialize
		/// runs. Once m_Initialized is set, calls return false and read nothing.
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
			CondArgs = base.QueryIntArrayS("CondArgs");	
			Bonus = base.QueryInt("Bonus");	
			Custom = base.QueryIntArrayS("Custom");	
			PopupLevel = base.QueryInt("PopupLevel");	
		}
	}
}
