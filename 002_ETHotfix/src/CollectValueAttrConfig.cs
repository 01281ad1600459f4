/*
 * Same shape as the level-sum attribute table but bound to Attr/CollectValueAttrConfig. The
 * category loads CollectValueAttrConfig rows and exposes itself via Instance. Each row fills Attr,
 * Value and Cond from its columns the first time any of them is read.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class CollectValueAttrConfigCategory : BaseAttrConfigCategory
	{
		public static CollectValueAttrConfigCategory Instance;
		public override System.Type ConfigType
		{
			get
			{
				return typeof(CollectValueAttrConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "Attr/CollectValueAttrConfig";
			}
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class CollectValueAttrConfig: BaseAttrConfig
	{
		protected string m_Attr;
		public override string Attr
		{
			get
			{
				// Reading Attr triggers Initialize, so the first access to any of the three
				// properties loads all three at once.
				Initialize();
				return m_Attr;
			}
			protected set
			{
				m_Attr = value;
			}
		}
		protected Fix64 m_Value;
		public override Fix64 Value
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
		protected int m_Cond;
		public int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set
			{
				m_Cond = value;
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
			Attr = base.QueryString("Attr");
			Value = base.QueryFix64("Value");
			// Cond is written straight to its field while the other two use setters; both paths
			// just assign, so the result is the same.
			m_Cond = base.QueryInt("Cond");
		}
		public CollectValueAttrConfig()
		{
			m_HasBonus = false;
		}
	}
}
