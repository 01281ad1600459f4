/*
 * Reads a task table from Theme/YummyFlappyTaskConfig_3100: a category with the Server and
 * Multiple flags returns YummyFlappyTaskConfig_3100 as its row type. Rows carry Group, TaskId,
 * Cond and three bonus id and count pairs, loaded together on the first property read through
 * Initialize, which then calls base.Initialize. The static Instance points to the category once
 * EndInit has completed its base step.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;


namespace ETHotfix
{
	// ThemeTaskConfigCategory
	[Config(Config.AttributeFlag.Server | Config.AttributeFlag.Multiple)]
	public class YummyFlappyTaskConfig_3100Category : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Filled in once base.EndInit has returned; if a second category object of this type runs
		/// EndInit, it takes the slot.
		/// </summary>
		public static YummyFlappyTaskConfig_3100Category Instance;
		public override Type ConfigType { get { return typeof(YummyFlappyTaskConfig_3100); } }

		public override string ConfigFile { get { return "Theme/YummyFlappyTaskConfig_3100"; } }

        public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	// ThemeTaskConfig
	public class YummyFlappyTaskConfig_3100 : ThemeTaskConfig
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
		/// <summary>
		/// First access to Cond, or to any other property, loads all nine columns in one go.
		/// </summary>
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

		public YummyFlappyTaskConfig_3100()
		{
			m_HasBonus = true;
		}
		/// <summary>
		/// A repeat call returns false straight away; the first call reads the columns and returns
		/// what base.Initialize returns.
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

		/// <summary>
		/// The attribute keeps the JIT from inlining or optimizing this method; the reads still run
		/// one after another in the listed order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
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
