/*
 * Loads the AreaGodFallRankConfig table as rank-bonus rows. The category reports the row type and
 * table file, and once the base EndInit has run it stores itself in the static Instance. Each row
 * is filled lazily: every getter calls Initialize. While m_Initialized is false, Initialize copies
 * the Max, Min and three bonus id/count columns from QueryInt into backing fields, then hands over
 * to the base Initialize.
 */
namespace ETHotfix
{
    [ETModel.Config(-1073741568)]
    public class AreaGodFallRankConfigCategory : RankBonusConfigCategory
    {
        /// <summary>
        /// Stays null until EndInit runs; a later EndInit on another category object overwrites it,
        /// so the last one loaded wins.
        /// </summary>
        public static AreaGodFallRankConfigCategory Instance;
    
        public override System.Type ConfigType  {
            get
            {
                return typeof (AreaGodFallRankConfig);
            }
        }
    
        public override string ConfigFile
        {
            get
            {
                return "AreaGodFallRankConfig";
            }
        }
    
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

	public class AreaGodFallRankConfig: RankBonusConfig
	{
		/// <summary>
		/// The setters used here do not call Initialize, but the getters do; reading a getter
		/// inside this method would re-enter Initialize before the flag is set and recurse.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
		
		protected int m_Max;
		public override int Max
		{
			get
			{
				Initialize();
				return m_Max;
			}
			protected set
			{
				m_Max = value;
			}
		}
		
		protected int m_Min;
		public override int Min
		{
			get
			{
				Initialize();
				return m_Min;
			}
			protected set
			{
				m_Min = value;
			}
		}
		
		protected int m_BonusId1;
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
		
		protected int m_BonusNum1;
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
		
		protected int m_BonusId2;
		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}
		
		protected int m_BonusNum2;
		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}
		
		protected int m_BonusId3;
		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}
		
		protected int m_BonusNum3;
		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}
		
		public AreaGodFallRankConfig()
		{
			m_HasBonus = true;
		}
		
		public override bool Initialize()
		{
			// Later calls return false without touching the columns; the first returns
			// base.Initialize's result. This method never sets m_Initialized itself.
			if(m_Initialized)
				return false;
				
			InitializeGeneratedFields();

			return base.Initialize();
		}
	};
}
