/*
 * Loads DailyBossWeakConfig rows, each with an int Type, an int array AddArray and a Fix64
 * BuffValue. These are filled from the row's columns the first time any property is read. The
 * category publishes itself through Instance after EndInit.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class DailyBossWeakConfigCategory : ETModel.ACategory<DailyBossWeakConfig>
	{
		public static DailyBossWeakConfigCategory Instance;
		public override System.Type ConfigType
		{
			get
			{
				return typeof(DailyBossWeakConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "DailyBossWeakConfig";
			}
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class DailyBossWeakConfig: ETModel.IConfig
	{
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
		protected int[] m_AddArray;
		public int[] AddArray
		{
			get
			{
				Initialize();
				// The getter returns the stored array itself, so changing its elements changes the
				// value every later reader of this row sees.
				return m_AddArray;
			}
			protected set
			{
				m_AddArray = value;
			}
		}
		protected Fix64 m_BuffValue;
		public Fix64 BuffValue
		{
			get
			{
				Initialize();
				return m_BuffValue;
			}
			protected set
			{
				m_BuffValue = value;
			}
		}
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Type = base.QueryInt("Type");
			// AddArray comes from QueryIntArrayS, which turns the one AddArray column into an int
			// array.
			m_AddArray = base.QueryIntArrayS("AddArray");
			m_BuffValue = base.QueryFix64("BuffValue");
		}
		public DailyBossWeakConfig()
		{
			m_HasBonus = false;
		}
	}
}
