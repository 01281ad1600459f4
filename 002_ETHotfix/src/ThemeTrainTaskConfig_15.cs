/*
 * Holds one row of a train-task table whose values are filled lazily. Every public getter first
 * calls Initialize. On its first run, Initialize copies Group, TaskId, Cond, TaskArg and three
 * bonus id/count pairs out of the row by column name, then hands on to the base Initialize. The
 * constructor marks the row as carrying bonus data before any of this runs.
 */
namespace ETHotfix
{
	public class ThemeTrainTaskConfig_15: ThemeTaskConfig 
	{
		public ThemeTrainTaskConfig_15()
		{
			this.m_HasBonus = true;
		}
		/// <summary>
		/// Returns false without work once m_Initialized is set. This class reads that flag but
		/// never writes it, so stopping a second load rests on the base Initialize.
		/// </summary>
		public override bool Initialize() 
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Group = this.QueryInt("Group");
			TaskId = this.QueryInt("TaskId");
			Cond = this.QueryInt("Cond");
			TaskArg = this.QueryInt("TaskArg");
			// The bonus pairs are written straight to their backing fields, while the four
			// overridden values go through their protected setters. Neither path calls a getter,
			// so loading never re-enters Initialize.
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId2 = this.QueryInt("BonusId2");
			m_BonusNum2 = this.QueryInt("BonusNum2");
			m_BonusId3 = this.QueryInt("BonusId3");
			m_BonusNum3 = this.QueryInt("BonusNum3");
		}

		
		protected int  m_Group;
		public override int  Group { get { Initialize(); return this.m_Group; } protected set { this.m_Group = value;} }
		protected int  m_TaskId;
		public override int  TaskId { get { Initialize(); return this.m_TaskId; } protected set { this.m_TaskId = value;} }
		protected int  m_Cond;
		public override int  Cond { get { Initialize(); return this.m_Cond; } protected set { this.m_Cond = value;} }
		protected int  m_TaskArg;
		public override int  TaskArg { get { Initialize(); return this.m_TaskArg; } protected set { this.m_TaskArg = value;} }
		protected int  m_BonusId1;
		public  int  BonusId1 { get { Initialize(); return this.m_BonusId1; } protected set { this.m_BonusId1 = value;} }
		protected int  m_BonusNum1;
		public  int  BonusNum1 { get { Initialize(); return this.m_BonusNum1; } protected set { this.m_BonusNum1 = value;} }
		protected int  m_BonusId2;
		public  int  BonusId2 { get { Initialize(); return this.m_BonusId2; } protected set { this.m_BonusId2 = value;} }
		protected int  m_BonusNum2;
		public  int  BonusNum2 { get { Initialize(); return this.m_BonusNum2; } protected set { this.m_BonusNum2 = value;} }
		protected int  m_BonusId3;
		public  int  BonusId3 { get { Initialize(); return this.m_BonusId3; } protected set { this.m_BonusId3 = value;} }
		protected int  m_BonusNum3;
		public  int  BonusNum3 { get { Initialize(); return this.m_BonusNum3; } protected set { this.m_BonusNum3 = value;} }
		
	}
}
