/*
 * Holds one drop row with a level, a merged-tier range, the tier to drop and a weight, all
 * integers. Getters load lazily: the first read of any property calls Initialize, which fills the
 * five fields through QueryInt and then defers to base.Initialize. Unlike the reward configs, the
 * constructor marks the row as having no bonus.
 */
namespace ETHotfix
{
	public class MergeBigWatermelonDropConfig : ETModel.IConfig
	{
		protected int m_Level;
		public int Level
		{
			get
			{
				Initialize();
				return m_Level;
			}
			protected set
			{
				m_Level = value;
			}
		}
		
		protected int m_MinMergedTier;
		public int MinMergedTier
		{
			get
			{
				Initialize();
				return m_MinMergedTier;
			}
			protected set
			{
				m_MinMergedTier = value;
			}
		}
		
		protected int m_MaxMergedTier;
		public int MaxMergedTier
		{
			get
			{
				Initialize();
				return m_MaxMergedTier;
			}
			protected set
			{
				m_MaxMergedTier = value;
			}
		}
		
		protected int m_DropTier;
		public int DropTier
		{
			get
			{
				Initialize();
				return m_DropTier;
			}
			protected set
			{
				m_DropTier = value;
			}
		}
		
		protected int m_Weight;
		public int Weight
		{
			get
			{
				Initialize();
				return m_Weight;
			}
			protected set
			{
				m_Weight = value;
			}
		}
		
		public MergeBigWatermelonDropConfig()
		{
			// This row declares no BonusId or BonusNum columns, and m_HasBonus is set to false to
			// match.
			m_HasBonus = false;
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
			Level = QueryInt("Level");
			MinMergedTier = QueryInt("MinMergedTier");
			MaxMergedTier = QueryInt("MaxMergedTier");
			DropTier = QueryInt("DropTier");
			Weight = QueryInt("Weight");
		}
	}
}
