/*
 * Loads Theme/BossRiseBattleRankConfig_2060 with the same nine columns as
 * BossRiseBattleRankConfig: Group, Max, Min and three bonus id/count pairs. It uses its own types
 * and its own Instance. The category derives from RankGroupBonusConfigCategory and publishes
 * itself in Instance once the base EndInit returns. Rows load lazily: each getter calls
 * Initialize, which reads every column with QueryInt while m_Initialized is false and then calls
 * the base Initialize.
 */
namespace ETHotfix
{
    [ETModel.Config(1073742080)]
    public class BossRiseBattleRankConfig_2060Category : RankGroupBonusConfigCategory
    {
        /// <summary>
        /// Null before EndInit runs; each later EndInit on another instance of this category
        /// replaces it.
        /// </summary>
        public static BossRiseBattleRankConfig_2060Category Instance;
    
        public override System.Type ConfigType  {
            get
            {
                return typeof (BossRiseBattleRankConfig_2060);
            }
        }
    
        public override string ConfigFile
        {
            get
            {
                return "Theme/BossRiseBattleRankConfig_2060";
            }
        }
    
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

	public class BossRiseBattleRankConfig_2060: RankBonusConfig
	{
		/// <summary>
		/// Only assignments belong here; the setters just store, whereas a getter would call
		/// Initialize and rerun this method before the flag is set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Group, Max and Min are overrides, so writing them through their setters lands in
			// m_Group, m_Max and m_Min, which base-class code reads back through the overriding
			// getters.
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
		
		public BossRiseBattleRankConfig_2060()
		{
			// Rows of this table carry bonus data.
			m_HasBonus = true;
		}
		
		public override bool Initialize()
		{
			// Once initialized, returns false and skips the reads.
			if(m_Initialized)
				return false;
				
			InitializeGeneratedFields();

			return base.Initialize();
		}
	};
}
