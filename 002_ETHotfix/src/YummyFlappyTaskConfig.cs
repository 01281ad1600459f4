/*
 * Defines a task table from Theme/YummyFlappyTaskConfig, read by a category flagged Server and
 * Multiple whose rows are YummyFlappyTaskConfig. Each row holds Group, TaskId, Cond and three
 * bonus id and count pairs. Any getter calls Initialize, whose first run fills all nine fields and
 * then calls base.Initialize; the category is published through Instance when EndInit ends.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;


namespace ETHotfix
{
	// ThemeTaskConfigCategory
	[Config(Config.AttributeFlag.Server | Config.AttributeFlag.Multiple)]
	public class YummyFlappyTaskConfigCategory : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Assigned after base.EndInit returns, and overwritten by any later category object of
		/// this type that completes EndInit.
		/// </summary>
		public static YummyFlappyTaskConfigCategory Instance;
		public override Type ConfigType { get { return typeof(YummyFlappyTaskConfig); } }

		public override string ConfigFile { get { return "Theme/YummyFlappyTaskConfig"; } }

        public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	// ThemeTaskConfig
	public class YummyFlappyTaskConfig : ThemeTaskConfig
	{
		protected int m_Group;
		public override  int Group {
			get {
				Initialize();
				return m_Group;
			}
			protected set {
				m_Group = value;
			}
		}

		protected int m_TaskId;
		/// <summary>
		/// For example, reading TaskId on a fresh row loads Group, Cond and the bonus pairs in the
		/// same pass.
		/// </summary>
		public override  int TaskId {
			get {
				Initialize();
				return m_TaskId;
			}
			protected set {
				m_TaskId = value;
			}
		}

		protected int m_Cond;
		public override  int Cond {
			get {
				Initialize();
				return m_Cond;
			}
			protected set {
				m_Cond = value;
			}
		}

		protected int m_BonusId1;
		public  int BonusId1 {
			get {
				Initialize();
				return m_BonusId1;
			}
			protected set {
				m_BonusId1 = value;
			}
		}

		protected int m_BonusNum1;
		public  int BonusNum1 {
			get {
				Initialize();
				return m_BonusNum1;
			}
			protected set {
				m_BonusNum1 = value;
			}
		}

		protected int m_BonusId2;
		public  int BonusId2 {
			get {
				Initialize();
				return m_BonusId2;
			}
			protected set {
				m_BonusId2 = value;
			}
		}

		protected int m_BonusNum2;
		public  int BonusNum2 {
			get {
				Initialize();
				return m_BonusNum2;
			}
			protected set {
				m_BonusNum2 = value;
			}
		}

		protected int m_BonusId3;
		public  int BonusId3 {
			get {
				Initialize();
				return m_BonusId3;
			}
			protected set {
				m_BonusId3 = value;
			}
		}

		protected int m_BonusNum3;
		public  int BonusNum3 {
			get {
				Initialize();
				return m_BonusNum3;
			}
			protected set {
				m_BonusNum3 = value;
			}
		}

		public YummyFlappyTaskConfig()
		{
			m_HasBonus = true;
		}
		public override bool Initialize()
		{
			// Once m_Initialized is set, this returns false and leaves all fields as loaded.
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();

			return base.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The three setters here only store the value and the bonus reads write fields
			// directly, so none of these steps re-enters Initialize.
			Group = QueryInt("Group");
			TaskId = QueryInt("TaskId");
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
