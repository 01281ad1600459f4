/*
 * Declares a jump-map task row and its category, which reports the path
 * "Theme/JumpMapGameTaskConfig". Both derive from the theme-task base types. The row overrides the
 * inherited Group, TaskId and Cond properties and adds three bonus id and count pairs. Every
 * getter calls Initialize, which fills the nine fields once and then returns what the base
 * Initialize returns.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class JumpMapGameTaskConfigCategory : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs, and it is overwritten if another instance later finishes
		/// EndInit.
		/// </summary>
		public static JumpMapGameTaskConfigCategory Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof (JumpMapGameTaskConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/JumpMapGameTaskConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// Instance is set only after base.EndInit has returned.
			Instance = this;
		}
	}

	public class JumpMapGameTaskConfig: ThemeTaskConfig
	{
		/// <summary>
		/// The overridden Group, TaskId and Cond properties use these subclass fields as their
		/// storage.
		/// </summary>
		protected int m_Group;
		protected int m_TaskId;
		protected int m_Cond;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;

		/// <summary>
		/// The override routes reads through Initialize, so base-typed callers get the lazily
		/// loaded value.
		/// </summary>
		public override int Group {
			get {
				Initialize();
				return this.m_Group;
			}
			protected set {
				this.m_Group = value;
			}
		}

		public override int TaskId {
			get {
				Initialize();
				return this.m_TaskId;
			}
			protected set {
				this.m_TaskId = value;
			}
		}

		public override int Cond {
			get {
				Initialize();
				return this.m_Cond;
			}
			protected set {
				this.m_Cond = value;
			}
		}

		public int BonusId1 {
			get {
				Initialize();
				return this.m_BonusId1;
			}
			protected set {
				this.m_BonusId1 = value;
			}
		}

		public int BonusNum1 {
			get {
				Initialize();
				return this.m_BonusNum1;
			}
			protected set {
				this.m_BonusNum1 = value;
			}
		}

		public int BonusId2 {
			get {
				Initialize();
				return this.m_BonusId2;
			}
			protected set {
				this.m_BonusId2 = value;
			}
		}

		public int BonusNum2 {
			get {
				Initialize();
				return this.m_BonusNum2;
			}
			protected set {
				this.m_BonusNum2 = value;
			}
		}

		public int BonusId3 {
			get {
				Initialize();
				return this.m_BonusId3;
			}
			protected set {
				this.m_BonusId3 = value;
			}
		}

		public int BonusNum3 {
			get {
				Initialize();
				return this.m_BonusNum3;
			}
			protected set {
				this.m_BonusNum3 = value;
			}
		}

		/// <summary>
		/// Every row of this type begins with the inherited m_HasBonus flag set to true.
		/// </summary>
		public JumpMapGameTaskConfig() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// After the first pass, this returns false and performs no more queries.
			if (m_Initialized)
				return false;

			// The fields are populated before base.Initialize runs, so the overridden properties
			// already hold column values at that point.
			InitializeGeneratedFields();


			return base.Initialize();
		}

		/// <summary>
		/// The JIT may neither inline nor optimize this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Group, TaskId and Cond are set through their protected setters, which skip
			// Initialize. Using the getters here would recurse, since the flag is still unset.
			this.Group = QueryInt("Group");
			this.TaskId = QueryInt("TaskId");
			this.Cond = QueryInt("Cond");
			// The six bonus columns are written straight into their backing fields.
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusId3 = QueryInt("BonusId3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
