/*
 * Registers a theme sign-in category and its row type, the same shape as the plain sign config.
 * Here, Initialize reads the columns itself rather than through a separate helper. Rows load on
 * the first property read, and the category publishes itself through Instance after EndInit.
 */
using System;
namespace ETHotfix {
  [ETModel.ConfigAttribute(-1073741568)]
	public class ThemeSignConfig_10721Category : ThemeConfigCategory {
		/// <summary>
		/// Stays null until EndInit runs, and is replaced by any later EndInit.
		/// </summary>
		public static ThemeSignConfig_10721Category Instance;
		
		public override Type ConfigType { get { return typeof(ThemeSignConfig_10721); } }

		public override string ConfigFile { get { return "Theme/ThemeSignConfig_10721"; } }
		
		/// <summary>
		/// The base EndInit completes before Instance is assigned.
		/// </summary>
		public override void EndInit() {
			base.EndInit();
			Instance = this;
		}
	}

  public class ThemeSignConfig_10721 : ThemeConfig {
		protected int m_Group;
		protected int m_No;
		protected int m_Cond;
		protected string m_Desc;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		/// <summary>
		/// Reading any property runs Initialize, which loads the row once. The setters only store
		/// values.
		/// </summary>
		public override  int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
		public override  int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
		public override  int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
		public override  string Desc { get { Initialize(); return m_Desc; } protected set { m_Desc = value; } }
		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		/// <summary>
		/// The inherited m_HasBonus flag is set at construction.
		/// </summary>
		public ThemeSignConfig_10721() {
			m_HasBonus = true;
		}
		
		/// <summary>
		/// Every column, including both bonus columns, is stored through the protected setters,
		/// which never call Initialize. A getter here would re-enter this method while
		/// m_Initialized is still unset.
		/// </summary>
		public override bool Initialize() {
			if (m_Initialized) { return false; }
			Group = QueryInt("Group");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			Desc = QueryString("Desc");
			BonusId1 = QueryInt("BonusId1");
			BonusNum1 = QueryInt("BonusNum1");
			return base.Initialize();
		}
	}
}
