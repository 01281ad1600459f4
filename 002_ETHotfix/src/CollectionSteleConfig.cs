/*
 * Loads Collection/CollectionSteleConfig rows as CollectionSteleConfig, each carrying a single int
 * UnlockNum read lazily from its column. The category publishes itself through Instance after
 * EndInit.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class CollectionSteleConfigCategory : ETModel.ACategory<CollectionSteleConfig>
	{
		public static CollectionSteleConfigCategory Instance;
		public override System.Type ConfigType
		{
			get
			{
				return typeof(CollectionSteleConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "Collection/CollectionSteleConfig";
			}
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class CollectionSteleConfig: ETModel.IConfig
	{
		protected int m_UnlockNum;
		public int UnlockNum
		{
			get
			{
				// The first read of UnlockNum runs Initialize, which queries the UnlockNum column;
				// later reads stop at the m_Initialized guard.
				Initialize();
				return m_UnlockNum;
			}
			protected set
			{
				m_UnlockNum = value;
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
			m_UnlockNum = base.QueryInt("UnlockNum");
		}
		public CollectionSteleConfig()
		{
			m_HasBonus = false;
		}
	}
}
