/*
 * Describes the Activity/ActivityFChapterTaskConfig table. Its category returns the row type and
 * resource path and stores itself in the static Instance after base.EndInit. A row carries Group,
 * No, TaskId, Cond and two bonus id and count pairs, all read through QueryInt together the first
 * time any getter calls Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class ActivityFChapterTaskConfigCategory : ActivityTaskConfigCategory
	{
		public static ActivityFChapterTaskConfigCategory Instance;
		public override Type ConfigType
		{ 
			get
			{
				return typeof(ActivityFChapterTaskConfig);
			}
		}

		public override string ConfigFile
		{ 
			get
			{
				return "Activity/ActivityFChapterTaskConfig";
			}
		}

		public override void  EndInit()
		{
			base.EndInit();
			// Assigned after base.EndInit, so Instance is not set while the base is still doing
			// its own setup.
			Instance = this;
		}
	}

	public class ActivityFChapterTaskConfig: ActivityTaskConfig
	{
		protected int m_Group = 0;

		public override int Group { get { Initialize(); return m_Group;} protected set { m_Group = value; } }
		protected int m_No = 0;

		public override int No { get { Initialize(); return m_No;} protected set { m_No = value; } }
		protected int m_TaskId = 0;

		/// <summary>
		/// Reading TaskId on a fresh row runs Initialize, which fills all eight fields, and then
		/// returns m_TaskId.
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
		public ActivityFChapterTaskConfig()
		{
			m_HasBonus = true;		
		}
		
		public override bool Initialize()
		{
			if (this.m_Initialized)
				return false;
			// Columns are loaded before base.Initialize, whose result is passed back unchanged.
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Group = base.QueryInt("Group");
			No = base.QueryInt("No");
			TaskId = base.QueryInt("TaskId");
			Cond = base.QueryInt("Cond");
			m_BonusId1 = base.QueryInt("BonusId1");
			m_BonusNum1 = base.QueryInt("BonusNum1");
			m_BonusId2 = base.QueryInt("BonusId2");
			m_BonusNum2 = base.QueryInt("BonusNum2");
		}
	}
}
