/*
 * Defines the first-fail gift pack table on the shared gift pack bases, read from
 * "Giftpack/GiftPackFirstFailConfig". Its category sets the static Instance after base.EndInit.
 * Rows fill Stage, Rank, Cond, Bonus and the Custom array lazily through Initialize.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(ETModel.ConfigType.AppendAll)]
    public class GiftPackFirstFailConfigCategory : GiftPackConfigCategory
    {
		public static GiftPackFirstFailConfigCategory Instance;
		public override System.Type ConfigType
		{
			get { return typeof(GiftPackFirstFailConfig); }
		}
		public override string ConfigFile
		{
			get { return "Giftpack/GiftPackFirstFailConfig"; }
		}

        public override void EndInit() 
        {
			base.EndInit();
			Instance = this;
		}			
	}

    /// <summary>
    /// PopupLevel is not overridden here, so it keeps whatever GiftPackConfig provides and is never
    /// read from the row.
    /// </summary>
    public class GiftPackFirstFailConfig : GiftPackConfig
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

        public GiftPackFirstFailConfig()
        {
            m_HasBonus = false;
        }
        
		public override bool Initialize() 
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
        
		/// <summary>
		/// Only five columns are queried here, one fewer than in the sibling gift pack rows,
		/// because there is no PopupLevel column.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields() 
		{
			Stage = base.QueryInt("Stage");	
			Rank = base.QueryInt("Rank");	
			Cond = base.QueryInt("Cond");	
			Bonus = base.QueryInt("Bonus");	
			Custom = base.QueryIntArrayS("Custom");	
		}
	}
}
