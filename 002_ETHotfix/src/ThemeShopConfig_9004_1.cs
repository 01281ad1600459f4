/*
 * Registers the category for one theme shop table and describes the rows it holds. The category
 * names the row type and the resource path, and after the base EndInit it becomes the static
 * Instance. A row fetches no data until one of its properties is read. That first read runs
 * Initialize, which copies each named column into a protected field and then returns the base
 * Initialize result.
 */
using System;
namespace ETHotfix {
  /// <summary>
  /// The number in the attribute is passed through unchanged.
  /// </summary>
  [ETModel.ConfigAttribute(-1073741568)]
	public class ThemeShopConfig_9004_1Category : ThemeConfigCategory {
		/// <summary>
		/// Null before EndInit runs. The most recent instance whose EndInit finished wins.
		/// </summary>
		public static ThemeShopConfig_9004_1Category Instance;
		
		/// <summary>
		/// The row type the base category builds for each entry in this table.
		/// </summary>
		public override Type ConfigType { get { return typeof(ThemeShopConfig_9004_1); } }

		/// <summary>
		/// Resource path of the table data, relative to the config root.
		/// </summary>
		public override string ConfigFile { get { return "Theme/ThemeShopConfig_9004_1"; } }
		
		/// <summary>
		/// The base EndInit runs to completion before Instance points here, so Instance is never
		/// set to a category whose base initialization failed.
		/// </summary>
		public override void EndInit() {
			base.EndInit();
			Instance = this;
		}
	}

  public class ThemeShopConfig_9004_1 : ThemeConfig {
		protected int m_Loops;
		protected int m_No;
		protected int m_Worth;
		protected string m_Tips;
		protected int m_Group;
		protected int m_Reset;
		protected int m_Cond;
		protected string m_Icon;
		protected int[] m_CostItems;
		protected int[] m_CostNums;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		/// <summary>
		/// Reading any property first calls Initialize, which loads the whole row on first use.
		/// Writing through a protected setter stores the value without loading.
		/// </summary>
		public override  int Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }
		public override  int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
		public override  int Worth { get { Initialize(); return m_Worth; } protected set { m_Worth = value; } }
		public override  string Tips { get { Initialize(); return m_Tips; } protected set { m_Tips = value; } }
		public override  int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
		public override  int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }
		public override  int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
		public override  string Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
		/// <summary>
		/// The array itself is handed out, not a copy.
		/// </summary>
		public override  int[] CostItems { get { Initialize(); return m_CostItems; } protected set { m_CostItems = value; } }
		public override  int[] CostNums { get { Initialize(); return m_CostNums; } protected set { m_CostNums = value; } }
		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		/// <summary>
		/// Marks the row with the inherited m_HasBonus flag at construction, independent of whether
		/// any column is ever loaded.
		/// </summary>
		public ThemeShopConfig_9004_1() {
			m_HasBonus = true;
		}
		
		/// <summary>
		/// A row already marked initialized returns false. A fresh row fills its fields and then
		/// returns whatever the base Initialize reports.
		/// </summary>
		public override bool Initialize() {
			if (m_Initialized) { return false; }
			
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// Inlining and JIT optimization are disabled for this method. Reading a property here
		/// would re-enter Initialize, since m_Initialized is not yet set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields() {
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Worth = QueryInt("Worth");
			Tips = QueryString("Tips");
			Group = QueryInt("Group");
			Reset = QueryInt("Reset");
			Cond = QueryInt("Cond");
			Icon = QueryString("Icon");
			CostItems = QueryIntArrayS("CostItems");
			CostNums = QueryIntArrayS("CostNums");
			// The bonus pair is stored through the fields directly, with the same effect as the
			// setters.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}
