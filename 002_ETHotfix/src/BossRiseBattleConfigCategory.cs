/*
 * Loads Theme/BossRiseBattleConfig rows, each holding two int arrays, BossId and BossLevel. The
 * category names the row type and file and sets the static Instance after the base EndInit. Either
 * getter calls Initialize, which reads both arrays while m_Initialized is false and then calls the
 * base Initialize.
 */
namespace ETHotfix
{
    [ETModel.Config(-1073741568)]
    public class BossRiseBattleConfigCategory : ETModel.ACategory<BossRiseBattleConfig>
    {
        public static BossRiseBattleConfigCategory Instance;
    
        public override System.Type ConfigType  {
            get
            {
                return typeof (BossRiseBattleConfig);
            }
        }
    
        public override string ConfigFile
        {
            get
            {
                return "Theme/BossRiseBattleConfig";
            }
        }
    
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

	public class BossRiseBattleConfig: ETModel.IConfig
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The two arrays are read independently and no length check ties them, so code
			// indexing both with one index should check both lengths; the getters return the
			// stored arrays, not copies.
			m_BossId = QueryIntArrayS("BossId");
			m_BossLevel = QueryIntArrayS("BossLevel");
		}
		
		protected int[] m_BossId;
		public int[] BossId
		{
			get
			{
				Initialize();
				return m_BossId;
			}
			protected set
			{
				m_BossId = value;
			}
		}
		
		protected int[] m_BossLevel;
		public int[] BossLevel
		{
			get
			{
				Initialize();
				return m_BossLevel;
			}
			protected set
			{
				m_BossLevel = value;
			}
		}
		
		public BossRiseBattleConfig()
		{
			m_HasBonus = false;
		}
		
		public override bool Initialize()
		{
			if(m_Initialized)
				return false;
				
			InitializeGeneratedFields();
			return base.Initialize();
		}
	};
}
