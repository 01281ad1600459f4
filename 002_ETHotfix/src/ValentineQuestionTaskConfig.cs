/*
 * Declares the loader and row type for a theme task table read from
 * "Theme/ValentineQuestionTaskConfig". ValentineQuestionTaskConfigCategory extends
 * ThemeTaskConfigCategory, names ValentineQuestionTaskConfig as its row type, and stores itself in
 * the static Instance after base.EndInit. Each row overrides Group, TaskId, TaskArg and Cond from
 * ThemeTaskConfig and adds three BonusId/BonusNum pairs. All of them are loaded on the first
 * getter call.
 */
namespace ETHotfix
{
	[ETModel.ConfigAttribute(-1073741568)]
	public class ValentineQuestionTaskConfigCategory : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Stays null until EndInit has run on a category of this type, and is only assigned after
		/// base.EndInit returns.
		/// </summary>
		public static ValentineQuestionTaskConfigCategory Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof(ValentineQuestionTaskConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/ValentineQuestionTaskConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class ValentineQuestionTaskConfig : ThemeTaskConfig
	{
		protected int m_Group;
		/// <summary>
		/// Overridden so that code holding a ThemeTaskConfig reads this row's column, loaded on
		/// demand like every other getter here.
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
		protected int m_TaskId;
		public override int TaskId
		{
			get
			{
				Initialize();
				return m_TaskId;
			}
			protected set
			{
				m_TaskId = value;
			}
		}
		protected int m_TaskArg;
		public override int TaskArg
		{
			get
			{
				Initialize();
				return m_TaskArg;
			}
			protected set
			{
				m_TaskArg = value;
			}
		}
		protected int m_Cond;
		public override int Cond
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
		/// Sets m_HasBonus so this row type is flagged as carrying bonus data.
		/// </summary>
		public ValentineQuestionTaskConfig()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// A repeat call returns false at once. The first call fills all ten fields and then
		/// returns the result of base.Initialize.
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
			// The four overridden values go through their setters and the bonus pairs go straight
			// to their fields. Either way only the backing field changes, and Initialize is not
			// re-entered.
			Group = QueryInt("Group");
			TaskId = QueryInt("TaskId");
			TaskArg = QueryInt("TaskArg");
			Cond = QueryInt("Cond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
