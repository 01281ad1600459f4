/*
 * Loads BattleFirstConfig rows, each with an int Power and a Fix64 Percent. The category names the
 * row type and file and sets the static Instance after the base EndInit. Row getters call
 * Initialize, which reads both columns only while m_Initialized is false and then calls the base
 * Initialize.
 */
namespace ETHotfix
{
    [ETModel.Config(-1073741568)]
    public class BattleFirstConfigCategory : ETModel.ACategory<BattleFirstConfig>
    {
        public static BattleFirstConfigCategory Instance;
    
        public override System.Type ConfigType  {
            get
            {
                return typeof (BattleFirstConfig);
            }
        }
    
        public override string ConfigFile
        {
            get
            {
                return "BattleFirstConfig";
            }
        }
    
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

	public class BattleFirstConfig: ETModel.IConfig
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Power = QueryInt("Power");
			// Percent is read as Fix64, not float.
			m_Percent = QueryFix64("Percent");
		}
		
		protected int m_Power;
		public int Power
		{
			get
			{
				Initialize();
				return m_Power;
			}
			protected set
			{
				m_Power = value;
			}
		}
		
		protected Fix64 m_Percent;
		public Fix64 Percent
		{
			get
			{
				Initialize();
				return m_Percent;
			}
			protected set
			{
				m_Percent = value;
			}
		}
		
		public BattleFirstConfig()
		{
			m_HasBonus = false;
		}
		
		public override bool Initialize()
		{
			// Returns false once initialized; otherwise the base result.
			if(m_Initialized)
				return false;
				
			InitializeGeneratedFields();
			return base.Initialize();
		}
	};
}
