/*
 * Registers a theme task category and its row type for a level task table. Rows start empty. The
 * first read of any property calls Initialize, which reads the group, task, condition and icon
 * columns plus three bonus id and count pairs by name, then returns the base ThemeTaskConfig
 * Initialize result. After EndInit, the category becomes reachable through its static Instance.
 */
using System;
namespace ETHotfix {
  /// <summary>
  /// Uses the same attribute argument as the other theme categories.
  /// </summary>
  [ETModel.ConfigAttribute(-1073741568)]
	public class ThemeShopLevelTaskConfigCategory : ThemeTaskConfigCategory {
		/// <summary>
		/// Assigned by EndInit. It is null until then, and a later EndInit on another instance
		/// replaces it.
		/// </summary>
		public static ThemeShopLevelTaskConfigCategory Instance;
		
		/// <summary>
		/// Tells the base task category to create ThemeShopLevelTaskConfig rows.
		/// </summary>
		public override Type ConfigType { get { return typeof(ThemeShopLevelTaskConfig); } }

		/// <summary>
		/// Resource path for the level task table.
		/// </summary>
		public override string ConfigFile { get { return "Theme/ThemeShopLevelTaskConfig"; } }
		
		/// <summary>
		/// The base initialization completes before this category is published through Instance.
		/// </summary>
		public override void EndInit() {
			base.EndInit();
			Instance = this;
		}
	}

  /// <summary>
  /// A row of the level task table. It derives from ThemeTaskConfig, not ThemeConfig, so it
  /// overrides TaskId and TaskArg besides the shared columns.
  /// </summary>
  public class ThemeShopLevelTaskConfig : ThemeTaskConfig {
		protected int m_Group;
		protected int m_No;
		protected int m_TaskId;
		protected int m_Cond;
		protected int m_TaskArg;
		protected string m_Icon;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		/// <summary>
		/// Each getter triggers Initialize, so the first read loads every column of the row. The
		/// setters only store values.
		/// </summary>
		public override  int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
		public override  int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
		public override  int TaskId { get { Initialize(); return m_TaskId; } protected set { m_TaskId = value; } }
		public override  int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
		public override  int TaskArg { get { Initialize(); return m_TaskArg; } protected set { m_TaskArg = value; } }
		public override  string Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
		/// <summary>
		/// The three bonus pairs are plain properties, not overrides, so they are only reachable
		/// through this concrete type.
		/// </summary>
		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
		public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
		public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
		public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
		/// <summary>
		/// Sets the inherited m_HasBonus flag as soon as the row is constructed.
		/// </summary>
		public ThemeShopLevelTaskConfig() {
			m_HasBonus = true;
		}
		
		/// <summary>
		/// Does nothing and returns false once m_Initialized is set. On the first call it fills all
		/// fields before deferring to the base Initialize.
		/// </summary>
		public override bool Initialize() {
			if (m_Initialized) { return false; }
			
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// JIT inlining and optimization are turned off for this method. Property reads must not
		/// appear here, because each getter would call Initialize again.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields() {
			Group = QueryInt("Group");
			No = QueryInt("No");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			TaskArg = QueryInt("TaskArg");
			Icon = QueryString("Icon");
			// The bonus columns go straight into their fields. BonusId1 to BonusId3 pair with
			// BonusNum1 to BonusNum3 by suffix.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
