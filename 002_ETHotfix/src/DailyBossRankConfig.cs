/*
 * Loads DailyBossRankConfig rows as RankBonusConfig entries. Each row overrides the base Min and
 * Max and adds three BonusId/BonusNum pairs, all int columns read lazily on first access. Unlike
 * the other row types here, its constructor sets m_HasBonus to true.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(1073742080)]
	public class DailyBossRankConfigCategory : RankBonusConfigCategory
	{
		public static DailyBossRankConfigCategory Instance;
		public override System.Type ConfigType
		{
			get
			{
				return typeof(DailyBossRankConfig);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "DailyBossRankConfig";
			}
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class DailyBossRankConfig: RankBonusConfig
	{
		protected int m_Max;
		/// <summary>
		/// Max and Min are overrides, so code holding a RankBonusConfig reference reaches these
		/// lazily loaded values.
		/// </summary>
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
		/// <summary>
		/// The first call loads all eight columns, then returns base.Initialize's result; later
		/// calls return false.
		/// </summary>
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
			// Max and Min are set through their protected setters, which only assign; the bonus
			// pairs go straight to the fields.
			Max = base.QueryInt("Max");
			Min = base.QueryInt("Min");
			// Each BonusIdN is followed by its BonusNumN, giving three id/count pairs per row.
			m_BonusId1 = base.QueryInt("BonusId1");
			m_BonusNum1 = base.QueryInt("BonusNum1");
			m_BonusId2 = base.QueryInt("BonusId2");
			m_BonusNum2 = base.QueryInt("BonusNum2");
			m_BonusId3 = base.QueryInt("BonusId3");
			m_BonusNum3 = base.QueryInt("BonusNum3");
		}
		public DailyBossRankConfig()
		{
			m_HasBonus = true;
		}
	}
}
