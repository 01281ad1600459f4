/*
 * Defines the category and row type for the Activity/ActivityFChapterStaskConfig table. The
 * category hands ConfigType and ConfigFile to the base ActivityTaskConfigCategory and sets the
 * static Instance after base.EndInit. Each row holds Group, No, Cond and two bonus id and count
 * pairs. The getters load every column on first use through Initialize, which queries the base
 * class and then calls base.Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class ActivityFChapterStaskConfigCategory : ActivityTaskConfigCategory
	{
		public static ActivityFChapterStaskConfigCategory Instance;
		public override Type ConfigType
		{ 
			get
			{
				return typeof(ActivityFChapterStaskConfig);
			}
		}

		public override string ConfigFile
		{ 
			get
			{
				return "Activity/ActivityFChapterStaskConfig";
			}
		}

		public override void  EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class ActivityFChapterStaskConfig: ActivityTaskConfig
	{
		protected int m_Group = 0;

		public override int Group { get { Initialize(); return m_Group;} protected set { m_Group = value; } }
		protected int m_No = 0;

		public override int No { get { Initialize(); return m_No;} protected set { m_No = value; } }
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
		public ActivityFChapterStaskConfig()
		{
			// True because this row carries the BonusId1/BonusNum1 and BonusId2/BonusNum2 columns.
			m_HasBonus = true;		
		}
		
		public override bool Initialize()
		{
			// Repeat calls stop here once m_Initialized is set and report false, so only the first
			// getter call queries the table.
			if (this.m_Initialized)
				return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The setters for Group, No and Cond do not call Initialize, so assigning through them
			// here cannot re-enter the load.
			Group = base.QueryInt("Group");
			No = base.QueryInt("No");
			Cond = base.QueryInt("Cond");
			m_BonusId1 = base.QueryInt("BonusId1");
			m_BonusNum1 = base.QueryInt("BonusNum1");
			m_BonusId2 = base.QueryInt("BonusId2");
			m_BonusNum2 = base.QueryInt("BonusNum2");
		}
	}
}
