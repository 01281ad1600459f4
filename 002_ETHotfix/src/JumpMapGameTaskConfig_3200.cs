/*
 * Declares a second jump-map task row and its category, which reports the path
 * "Theme/JumpMapGameTaskConfig_3200". Both build on the theme-task base types. The row overrides
 * the inherited Group, TaskId and Cond and adds three pairs of bonus id and count. Each getter
 * calls Initialize, which reads the nine int columns on first use and then hands off to the base
 * Initialize.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class JumpMapGameTaskConfig_3200Category : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Holds null until EndInit finishes, and afterwards it refers to the category that ran
		/// EndInit last.
		/// </summary>
		public static JumpMapGameTaskConfig_3200Category Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof (JumpMapGameTaskConfig_3200);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/JumpMapGameTaskConfig_3200";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// The category is published only after base.EndInit completes.
			Instance = this;
		}
	}

	public class JumpMapGameTaskConfig_3200: ThemeTaskConfig
	{
		/// <summary>
		/// These are the storage behind the overridden Group, TaskId and Cond properties.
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
		/// Because the override calls Initialize, a caller reading Group through the base type
		/// still triggers the lazy load.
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
		/// The constructor marks each row of this type with the inherited m_HasBonus flag set to
		/// true.
		/// </summary>
		public JumpMapGameTaskConfig_3200() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// If the row is already initialized, this returns false and skips the queries.
			if (m_Initialized)
				return false;

			// All fields are assigned before base.Initialize, so the base step sees the overridden
			// values already filled in.
			InitializeGeneratedFields();


			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization prevent the JIT from inlining or optimizing this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The protected setters write the fields without calling Initialize. A getter read
			// here would re-enter Initialize while the flag is still unset.
			this.Group = QueryInt("Group");
			this.TaskId = QueryInt("TaskId");
			this.Cond = QueryInt("Cond");
			// The three bonus pairs are stored directly into their fields.
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusId3 = QueryInt("BonusId3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
