/*
 * Declares the loader and row type for a second rank bonus table, read from
 * "Theme/VoidClashBattleRankConfig". It has the same column set as VoidClashBattleMainRankConfig
 * but is a separate type with its own singleton. The category extends RankGroupBonusConfigCategory
 * and sets the static Instance after base.EndInit. Rows override Group, Max and Min from
 * RankBonusConfig, add three BonusId/BonusNum pairs and MRankScore, and load every column in one
 * pass on the first getter call.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(1073742592)]
	public class VoidClashBattleRankConfigCategory : RankGroupBonusConfigCategory
	{
		/// <summary>
		/// Holds the last category of this type to finish EndInit, and is null before that.
		/// </summary>
		public static VoidClashBattleRankConfigCategory Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof(VoidClashBattleRankConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/VoidClashBattleRankConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class VoidClashBattleRankConfig : RankBonusConfig
	{
		protected int m_Group;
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
		public VoidClashBattleRankConfig()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// After m_Initialized becomes true, this returns false without reading again. The first
		/// call fills every field and then returns the base result.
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
			// The setters for Group, Max and Min only write their fields, so using them here does
			// not trigger a nested load.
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
