/*
 * Loads Theme/BossRiseBattleRankConfig as grouped rank-bonus rows: each row has a Group, a Max and
 * Min, and three bonus id/count pairs. The category derives from RankGroupBonusConfigCategory and,
 * after the base EndInit, stores itself in the static Instance. Each getter calls Initialize,
 * which, while m_Initialized is false, reads all nine columns with QueryInt and then calls the
 * base Initialize.
 */
namespace ETHotfix
{
    [ETModel.Config(1073742080)]
    public class BossRiseBattleRankConfigCategory : RankGroupBonusConfigCategory
    {
        /// <summary>
        /// Null until EndInit; replaced if another instance of this category runs EndInit.
        /// </summary>
        public static BossRiseBattleRankConfigCategory Instance;
    
        public override System.Type ConfigType  {
            get
            {
                return typeof (BossRiseBattleRankConfig);
            }
        }
    
        public override string ConfigFile
        {
            get
            {
                return "Theme/BossRiseBattleRankConfig";
            }
        }
    
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

	/// <summary>
	/// Rows derive from RankBonusConfig while the category is a group category; Group, Max and Min
	/// override base members, so base-class code sees the loaded values.
	/// </summary>
	public class BossRiseBattleRankConfig: RankBonusConfig
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Group, Max and Min go through their override setters, the bonus columns straight to
			// fields; nothing here reads a getter, which would re-enter Initialize before the flag
			// is set.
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
		
		public BossRiseBattleRankConfig()
		{
			// Marks these rows as carrying bonus data.
			m_HasBonus = true;
		}
		
		public override bool Initialize()
		{
			// Later calls return false without re-reading; this method does not set the flag.
			if(m_Initialized)
				return false;
				
			InitializeGeneratedFields();

			return base.Initialize();
		}
	};
}
