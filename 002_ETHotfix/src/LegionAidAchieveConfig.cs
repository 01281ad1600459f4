/*
 * Holds one row of a lazily loaded table. Each public getter first calls Initialize. On its first
 * run, Initialize copies Times and three bonus id/count pairs out of the row through QueryInt,
 * then defers to the base IConfig initialization. Once m_Initialized is set, later calls stop at
 * that check, so the query methods do not run again for the row.
 */
namespace ETHotfix
{
	public class LegionAidAchieveConfig: ETModel.IConfig
	{
		protected int m_Times;
		public int Times
		{
			get  { Initialize(); return m_Times; }
			protected set { m_Times = value; }
		}
		protected int m_BonusId1;
		public int BonusId1
		{
			get  { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1 = value; }
		}
		protected int m_BonusNum1;
		public int BonusNum1
		{
			get  { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1 = value; }
		}
		protected int m_BonusId2;
		public int BonusId2
		{
			get  { Initialize(); return m_BonusId2; }
			protected set { m_BonusId2 = value; }
		}
		protected int m_BonusNum2;
		public int BonusNum2
		{
			get  { Initialize(); return m_BonusNum2; }
			protected set { m_BonusNum2 = value; }
		}
		protected int m_BonusId3;
		public int BonusId3
		{
			get  { Initialize(); return m_BonusId3; }
			protected set { m_BonusId3 = value; }
		}
		protected int m_BonusNum3;
		public int BonusNum3
		{
			get  { Initialize(); return m_BonusNum3; }
			protected set { m_BonusNum3 = value; }
		}
		/// <summary>
		/// Marks the row as carrying bonus entries before any column has been read.
		/// </summary>
		public LegionAidAchieveConfig() { m_HasBonus = true; }
		public override bool Initialize()
        {
            if (m_Initialized)
                return false;
            
			InitializeGeneratedFields();
			
			return base.Initialize();
        }
		/// <summary>
		/// NoInlining and NoOptimization keep the JIT from inlining or optimizing this loader.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Times = QueryInt("Times");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
