/*
 * Declares the loader category for the Attr/CollectLevelSumAttrConfig table and its row type. Each
 * row's Attr, Value and Cond are filled from the row's columns the first time any of them is read.
 * The category publishes itself through Instance at the end of loading.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class CollectLevelSumAttrConfigCategory : BaseAttrConfigCategory
	{
		public static CollectLevelSumAttrConfigCategory Instance;
		public override System.Type ConfigType
		{
			get
			{
				return typeof(CollectLevelSumAttrConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "Attr/CollectLevelSumAttrConfig";
			}
		}
		public override void EndInit()
		{
			base.EndInit();
			// Instance is assigned only after base.EndInit returns, so it refers to a category
			// whose base loading has finished; a later EndInit replaces it.
			Instance = this;
		}
	}

	public class CollectLevelSumAttrConfig: BaseAttrConfig
	{
		protected string m_Attr;
		public override string Attr
		{
			get
			{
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
			// Attr and Value go through their own protected setters, which only assign and never
			// call Initialize, so this step cannot recurse.
			Attr = base.QueryString("Attr");
			Value = base.QueryFix64("Value");
			m_Cond = base.QueryInt("Cond");
		}
		public CollectLevelSumAttrConfig()
		{
			m_HasBonus = false;
		}
	}
}
