/*
 * Loads the BossRiseBattleBurdenConfig table, whose rows hold an int Type, a string Key and float
 * Value and Score. The category names the row type and file and, once the base EndInit returns,
 * stores itself in the static Instance. Rows are filled on first read: each getter calls
 * Initialize, which queries the four columns while m_Initialized is false and then calls the base
 * Initialize.
 */
namespace ETHotfix
{
    [ETModel.Config(-1073741568)]
    public class BossRiseBattleBurdenConfigCategory : ETModel.ACategory<BossRiseBattleBurdenConfig>
    {
        /// <summary>
        /// Null before EndInit; overwritten by each later category object's EndInit.
        /// </summary>
        public static BossRiseBattleBurdenConfigCategory Instance;
    
        public override System.Type ConfigType  {
            get
            {
                return typeof (BossRiseBattleBurdenConfig);
            }
        }
    
        public override string ConfigFile
        {
            get
            {
                return "BossRiseBattleBurdenConfig";
            }
        }
    
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

	public class BossRiseBattleBurdenConfig: ETModel.IConfig
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Type = QueryInt("Type");
			m_Key = QueryString("Key");
			m_Value = QueryFloat("Value");
			m_Score = QueryFloat("Score");
		}
		
		protected int m_Type;
		public int Type
		{
			get
			{
				Initialize();
				return m_Type;
			}
			protected set
			{
				m_Type = value;
			}
		}
		
		protected string m_Key;
		public string Key
		{
			get
			{
				Initialize();
				return m_Key;
			}
			protected set
			{
				m_Key = value;
			}
		}
		
		protected float m_Value;
		public float Value
		{
			get
			{
				Initialize();
				return m_Value;
			}
			protected set
			{
				m_Value = value;
			}
		}
		
		protected float m_Score;
		public float Score
		{
			get
			{
				Initialize();
				return m_Score;
			}
			protected set
			{
				m_Score = value;
			}
		}
		
		public BossRiseBattleBurdenConfig()
		{
			m_HasBonus = false;
		}
		
		public override bool Initialize()
		{
			// Further calls return false without re-querying; this method does not set
			// m_Initialized.
			if(m_Initialized)
				return false;
				
			InitializeGeneratedFields();
			return base.Initialize();
		}
	};
}
