/*
 * Loads Theme/BossRiseBattleRankConfig_3180, one more grouped rank-bonus table sharing the Group,
 * Max, Min and three bonus id/count columns of BossRiseBattleRankConfig, under its own category
 * and Instance. The category derives from RankGroupBonusConfigCategory and sets Instance only
 * after the base EndInit returns. Rows defer loading until a getter calls Initialize. While
 * m_Initialized is false, Initialize reads the nine QueryInt columns into backing fields and then
 * calls the base Initialize.
 */
namespace ETHotfix
{
    [ETModel.Config(1073742080)]
    public class BossRiseBattleRankConfig_3180Category : RankGroupBonusConfigCategory
    {
        /// <summary>
        /// Null before EndInit; a second instance running EndInit takes its place.
        /// </summary>
        public static BossRiseBattleRankConfig_3180Category Instance;
    
        public override System.Type ConfigType  {
            get
            {
                return typeof (BossRiseBattleRankConfig_3180);
            }
        }
    
        public override string ConfigFile
        {
            get
            {
                return "Theme/BossRiseBattleRankConfig_3180";
            }
        }
    
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

	public class BossRiseBattleRankConfig_3180: RankBonusConfig
	{
		/// <summary>
		/// Keep this to assignments: getters call Initialize, and since the flag is still unset
		/// here a getter would rerun this method without end.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Group, Max and Min are written through their override setters, which only store the
			// values; the six bonus fields are written directly.
			Group = QueryInt("Group");
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
		
		protected int m_Group;
		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set
			{
				m_Group = value;
			}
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
		
		public BossRiseBattleRankConfig_3180()
		{
			// Marks these rows as carrying bonus data.
			m_HasBonus = true;
		}
		
		public override bool Initialize()
		{
			// Later calls return false without querying again; this method leaves m_Initialized
			// unchanged.
			if(m_Initialized)
				return false;
				
			InitializeGeneratedFields();

			return base.Initialize();
		}
	};
}
