/*
 * Registers a theme sign-in category and the row type for its table. Each row lazily loads a
 * group, number, condition, description and one bonus pair. The first getter call runs Initialize,
 * which copies the named columns into fields and then returns the base result. EndInit publishes
 * the category through the static Instance.
 */
using System;
namespace ETHotfix {
  [ETModel.ConfigAttribute(-1073741568)]
	public class ThemeSignConfig_1120Category : ThemeConfigCategory {
		/// <summary>
		/// Null until EndInit finishes. If several instances run EndInit, the last one is kept.
		/// </summary>
		public static ThemeSignConfig_1120Category Instance;
		
		public override Type ConfigType { get { return typeof(ThemeSignConfig_1120); } }

		public override string ConfigFile { get { return "Theme/ThemeSignConfig_1120"; } }
		
		/// <summary>
		/// Instance is assigned only after the base EndInit returns.
		/// </summary>
		public override void EndInit() {
			base.EndInit();
			Instance = this;
		}
	}

  public class ThemeSignConfig_1120 : ThemeConfig {
		protected int m_Group;
		protected int m_No;
		protected int m_Cond;
		protected string m_Desc;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		/// <summary>
		/// Each getter calls Initialize before returning, so the row loads on first read. The
		/// setters store values without loading.
		/// </summary>
		public override  int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
		public override  int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
		public override  int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
		public override  string Desc { get { Initialize(); return m_Desc; } protected set { m_Desc = value; } }
		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		/// <summary>
		/// Sets the inherited m_HasBonus flag when the row is constructed.
		/// </summary>
		public ThemeSignConfig_1120() {
			m_HasBonus = true;
		}
		
		/// <summary>
		/// Returns false without reloading if m_Initialized is set. Otherwise it fills the fields,
		/// then returns the base Initialize result.
		/// </summary>
		public override bool Initialize() {
			if (m_Initialized) { return false; }
			
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// Excluded from JIT inlining and optimization. A property read here would call Initialize
		/// again before the flag is set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields() {
			Group = QueryInt("Group");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			Desc = QueryString("Desc");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}
