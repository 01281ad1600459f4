/*
 * Declares the loader and row type for a rank bonus table read from
 * "Theme/ValentineQuestionRankConfig". The category builds on RankGroupBonusConfigCategory,
 * reports ValentineQuestionRankConfig as its row type, and publishes itself through the static
 * Instance once base.EndInit has finished. Each row overrides Group, Max and Min from
 * RankBonusConfig and adds five BonusId/BonusNum pairs. Every getter triggers a one-time column
 * load through Initialize.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(1073742080)]
	public class ValentineQuestionRankConfigCategory : RankGroupBonusConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs. If several categories of this type end initialization, the last
		/// one wins.
		/// </summary>
		public static ValentineQuestionRankConfigCategory Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof(ValentineQuestionRankConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/ValentineQuestionRankConfig";
			}
		}

		/// <summary>
		/// base.EndInit completes first, so Instance is never visible before the base has finished
		/// its own end-of-load work.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class ValentineQuestionRankConfig : RankBonusConfig
	{
		protected int m_Group;
		/// <summary>
		/// Overrides the base Group so that callers going through RankBonusConfig read this row's
		/// loaded value, with the same lazy load as every other getter.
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
		protected int m_BonusId4;
		public int BonusId4
		{
			get
			{
				Initialize();
				return m_BonusId4;
			}
			protected set
			{
				m_BonusId4 = value;
			}
		}
		protected int m_BonusNum4;
		public int BonusNum4
		{
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			protected set
			{
				m_BonusNum4 = value;
			}
		}
		protected int m_BonusId5;
		public int BonusId5
		{
			get
			{
				Initialize();
				return m_BonusId5;
			}
			protected set
			{
				m_BonusId5 = value;
			}
		}
		protected int m_BonusNum5;
		public int BonusNum5
		{
			get
			{
				Initialize();
				return m_BonusNum5;
			}
			protected set
			{
				m_BonusNum5 = value;
			}
		}
		/// <summary>
		/// Marks rows of this table as carrying bonus data, unlike plain rows that set m_HasBonus
		/// to false.
		/// </summary>
		public ValentineQuestionRankConfig()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Loads the columns once. After m_Initialized turns true, this returns false. Otherwise it
		/// fills the fields and defers to the Initialize of RankBonusConfig.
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
			// Group, Max and Min are set through their protected setters, which only write the
			// backing fields, so this does not re-enter Initialize. The bonus pairs are written to
			// their fields directly. Both routes end in the same fields.
			Group = QueryInt("Group");
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
			m_BonusId5 = QueryInt("BonusId5");
			m_BonusNum5 = QueryInt("BonusNum5");
		}
	}
}
