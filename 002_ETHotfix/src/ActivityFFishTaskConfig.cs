/*
 * Covers the Activity/ActivityFFishTaskConfig table. A category names the row type and path and
 * sets the static Instance after base.EndInit. A row holds Group, No, TaskId, Cond and three bonus
 * id and count pairs. All ten columns load together: the first getter call runs Initialize, which
 * reads them through QueryInt, and later calls return the stored fields.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class ActivityFFishTaskConfigCategory : ActivityTaskConfigCategory
	{
		public static ActivityFFishTaskConfigCategory Instance;
		public override Type ConfigType
		{ 
			get
			{
				return typeof(ActivityFFishTaskConfig);
			}
		}

		public override string ConfigFile
		{ 
			get
			{
				return "Activity/ActivityFFishTaskConfig";
			}
		}

		public override void  EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class ActivityFFishTaskConfig: ActivityTaskConfig
	{
		protected int m_Group = 0;

		public override int Group { get { Initialize(); return m_Group;} protected set { m_Group = value; } }
		protected int m_No = 0;

		public override int No { get { Initialize(); return m_No;} protected set { m_No = value; } }
		protected int m_TaskId = 0;

		/// <summary>
		/// For example, on a new row, reading BonusNum3 first fills all ten fields; a later read of
		/// TaskId returns m_TaskId and skips the queries once m_Initialized is set.
		/// </summary>
		public override int TaskId { get { Initialize(); return m_TaskId;} protected set { m_TaskId = value; } }
		protected int m_Cond = 0;

		public override int Cond { get { Initialize(); return m_Cond;} protected set { m_Cond = value; } }
		protected int m_BonusId1 = 0;
		
		public int BonusId1 { get { Initialize(); return m_BonusId1;} protected set { m_BonusId1 = value; } }
		protected int m_BonusNum1 = 0;
		
		public int BonusNum1 { get { Initialize(); return m_BonusNum1;} protected set { m_BonusNum1 = value; } }
		protected int m_BonusId2 = 0;
		
		public int BonusId2 { get { Initialize(); return m_BonusId2;} protected set { m_BonusId2 = value; } }
		protected int m_BonusNum2 = 0;
		
		public int BonusNum2 { get { Initialize(); return m_BonusNum2;} protected set { m_BonusNum2 = value; } }
		protected int m_BonusId3 = 0;
		
		public int BonusId3 { get { Initialize(); return m_BonusId3;} protected set { m_BonusId3 = value; } }
		protected int m_BonusNum3 = 0;
		
		public int BonusNum3 { get { Initialize(); return m_BonusNum3;} protected set { m_BonusNum3 = value; } }
		public ActivityFFishTaskConfig()
		{
			// True, as this row reads three bonus pairs.
			m_HasBonus = true;		
		}
		
		public override bool Initialize()
		{
			if (this.m_Initialized)
				return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// Marked so the JIT neither inlines nor optimizes it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Group = base.QueryInt("Group");
			No = base.QueryInt("No");
			TaskId = base.QueryInt("TaskId");
			Cond = base.QueryInt("Cond");
			// Bonus pairs are read in slot order 1 to 3, with the id before the count.
			m_BonusId1 = base.QueryInt("BonusId1");
			m_BonusNum1 = base.QueryInt("BonusNum1");
			m_BonusId2 = base.QueryInt("BonusId2");
			m_BonusNum2 = base.QueryInt("BonusNum2");
			m_BonusId3 = base.QueryInt("BonusId3");
			m_BonusNum3 = base.QueryInt("BonusNum3");
		}
	}
}
