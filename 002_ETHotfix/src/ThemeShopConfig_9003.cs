/*
 * Describes one row of a theme shop table whose values load lazily from named columns. The first
 * read of any property calls Initialize, which fills every backing field through QueryInt,
 * QueryString and QueryIntArrayS and then returns the result of the base Initialize. While
 * m_Initialized is set, later reads return the stored fields without querying again.
 */
namespace ETHotfix {
  public class ThemeShopConfig_9003 : ThemeConfig {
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
		/// Each getter calls Initialize before returning its field, so the first read of any
		/// property loads the whole row. The protected setters only write the field and never start
		/// a load.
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
		/// The stored array reference is returned as is, so a caller that changes its elements
		/// changes the values every later reader of this row sees.
		/// </summary>
		public override  int[] CostItems { get { Initialize(); return m_CostItems; } protected set { m_CostItems = value; } }
		public override  int[] CostNums { get { Initialize(); return m_CostNums; } protected set { m_CostNums = value; } }
		/// <summary>
		/// These two are not overrides, so code holding only a ThemeConfig reference does not reach
		/// these getters.
		/// </summary>
		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		/// <summary>
		/// Sets the inherited m_HasBonus flag at construction, before any column is read, so it
		/// holds even for rows whose properties are never accessed.
		/// </summary>
		public ThemeShopConfig_9003() {
			m_HasBonus = true;
		}
		
		/// <summary>
		/// Returns false without doing anything once m_Initialized is set. Otherwise it fills the
		/// fields first and then returns the base result. This class never sets m_Initialized
		/// itself.
		/// </summary>
		public override bool Initialize() {
			if (m_Initialized) { return false; }
			
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// NoInlining and NoOptimization stop the JIT from inlining or optimizing this method.
		/// Nothing here sets m_Initialized first, so reading a property inside it would call
		/// Initialize again.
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
			// The bonus columns are written straight into the fields. Their setters would store
			// the same values.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}
