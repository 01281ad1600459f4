/*
 * Holds one config row whose integer columns are read lazily. Every property getter calls
 * Initialize, which on its first run pulls each column by name through QueryInt and then passes
 * control to base.Initialize.
 */
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
	public class ThemeTimeTaskConfig_1001 : ThemeTaskConfig
	{
		protected int m_No;
		protected int m_TaskId;
		protected int m_Cond;
		protected int m_TaskArg;
		protected int m_Reset;
 	    protected int m_BonusId1;
		protected int m_BonusNum1;

		public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
		public override int TaskId { get { Initialize(); return m_TaskId; } protected set { m_TaskId = value; } }
		public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
		public override int TaskArg { get { Initialize(); return m_TaskArg; } protected set { m_TaskArg = value; } }
		public override int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }

        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }

        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

        public ThemeTimeTaskConfig_1001()
        {
			// Set for every row of this type, before any column is read.
			m_HasBonus = true;
        }
        
		public override bool Initialize()
		{
			// A repeated call returns false and does not read the columns again.
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// The runtime neither inlines nor optimizes this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// These setters do not call Initialize, so assigning through them here does not
			// re-enter it.
			No = QueryInt("No");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			TaskArg = QueryInt("TaskArg");
			Reset = QueryInt("Reset");
            m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
        }
		
	 }
}
