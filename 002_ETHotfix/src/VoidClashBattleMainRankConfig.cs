/*
 * Declares the loader and row type for a rank bonus table read from
 * "Theme/VoidClashBattleMainRankConfig". The category extends RankGroupBonusConfigCategory and
 * publishes itself in the static Instance after base.EndInit. Each row overrides Group, Max and
 * Min from RankBonusConfig, adds three BonusId/BonusNum pairs and an MRankScore, and loads all of
 * them from named columns on the first getter call.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(1073742592)]
	public class VoidClashBattleMainRankConfigCategory : RankGroupBonusConfigCategory
	{
		/// <summary>
		/// Set only in EndInit, after base.EndInit, so it is null while the table is still loading.
		/// </summary>
		public static VoidClashBattleMainRankConfigCategory Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof(VoidClashBattleMainRankConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/VoidClashBattleMainRankConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class VoidClashBattleMainRankConfig : RankBonusConfig
	{
		protected int m_Group;
		/// <summary>
		/// Group, Max and Min override RankBonusConfig members, so code working through the base
		/// type sees these loaded columns.
		/// </summary>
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
		protected int m_MRankScore;
		public int MRankScore
		{
			get
			{
				Initialize();
				return m_MRankScore;
			}
			protected set
			{
				m_MRankScore = value;
			}
		}
		/// <summary>
		/// Flags these rows as carrying bonus data.
		/// </summary>
		public VoidClashBattleMainRankConfig()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// After the first load, m_Initialized short-circuits this to false. The first call fills
		/// the fields before the base Initialize runs.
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
			// The three overridden values go through protected setters and the rest go straight to
			// their fields. The setters only store the value, so Initialize is not re-entered.
			Group = QueryInt("Group");
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_MRankScore = QueryInt("MRankScore");
		}
	}
}
