/*
 * Exchange row in the spring theme, with a number, a condition, CostItems and CostNums arrays, and
 * five bonus id and amount pairs. No, Cond, CostItems and CostNums override ThemeConfig members.
 * Every getter calls Initialize, so the whole row loads on the first read.
 */
using ETModel;
namespace ETHotfix
{
	public class SpringExchangeConfig: ThemeConfig
	{
		protected int m_No;
		public override int No { get { Initialize(); return m_No;} protected set{ m_No = value;} }
		protected int m_Cond;
		public override int Cond { get { Initialize(); return m_Cond;} protected set{ m_Cond = value;} }
		protected int[] m_CostItems;
		/// <summary>
		/// CostItems and CostNums come from separate columns and are not compared here, so any
		/// pairing of them by index relies on the table data.
		/// </summary>
		public override int[] CostItems { get { Initialize(); return m_CostItems;} protected set{ m_CostItems = value;} }
		protected int[] m_CostNums;
		public override int[] CostNums { get { Initialize(); return m_CostNums;} protected set{ m_CostNums = value;} }
		protected int m_BonusId1;
		public int BonusId1 { get { Initialize(); return m_BonusId1;} protected set{ m_BonusId1 = value;} }
		protected int m_BonusNum1;
		public int BonusNum1 { get { Initialize(); return m_BonusNum1;} protected set{ m_BonusNum1 = value;} }
		protected int m_BonusId2;
		public int BonusId2 { get { Initialize(); return m_BonusId2;} protected set{ m_BonusId2 = value;} }
		protected int m_BonusNum2;
		public int BonusNum2 { get { Initialize(); return m_BonusNum2;} protected set{ m_BonusNum2 = value;} }
		protected int m_BonusId3;
		public int BonusId3 { get { Initialize(); return m_BonusId3;} protected set{ m_BonusId3 = value;} }
		protected int m_BonusNum3;
		public int BonusNum3 { get { Initialize(); return m_BonusNum3;} protected set{ m_BonusNum3 = value;} }
		protected int m_BonusId4;
		public int BonusId4 { get { Initialize(); return m_BonusId4;} protected set{ m_BonusId4 = value;} }
		protected int m_BonusNum4;
		public int BonusNum4 { get { Initialize(); return m_BonusNum4;} protected set{ m_BonusNum4 = value;} }
		protected int m_BonusId5;
		public int BonusId5 { get { Initialize(); return m_BonusId5;} protected set{ m_BonusId5 = value;} }
		protected int m_BonusNum5;
		public int BonusNum5 { get { Initialize(); return m_BonusNum5;} protected set{ m_BonusNum5 = value;} }
		/// <summary>
		/// Sets the inherited m_HasBonus to true for this row type, which carries bonus columns.
		/// </summary>
		public SpringExchangeConfig() { m_HasBonus = true; }
		/// <summary>
		/// Once m_Initialized is set, repeat calls return false. A call made before that reads
		/// every column and then returns base.Initialize's result.
		/// </summary>
		public override bool Initialize()
		{
			if(m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			return base.Initialize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]/// <summary>
		/// This is a generated function. The data of fields are initialized field by field.
		/// </summary>
		private void InitializeGeneratedFields()
		{
			// The four overridden members are assigned via their setters, which write this class's
			// m_ fields. The bonus fields from here on are written directly.
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			CostItems = QueryIntArrayS("CostItems");
			CostNums = QueryIntArrayS("CostNums");
			// Each bonus slot is an id column followed by its amount column, read in order from
			// slot 1 to slot 5.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
			m_BonusId5 = QueryInt("BonusId5");
			m_BonusNum5 = QueryInt("BonusNum5");
		}
	}
}
