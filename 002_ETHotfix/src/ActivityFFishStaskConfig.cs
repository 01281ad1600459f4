/*
 * Declares the category and rows for Activity/ActivityFFishStaskConfig. The base
 * ActivityTaskConfigCategory loads the table using the ConfigType and ConfigFile given here, and
 * EndInit then publishes the category as the static Instance. Each row exposes Group, No, Cond and
 * two bonus id and count pairs, and does not read them until the first getter call runs
 * Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class ActivityFFishStaskConfigCategory : ActivityTaskConfigCategory
	{
		/// <summary>
		/// Set in EndInit; before that it holds null.
		/// </summary>
		public static ActivityFFishStaskConfigCategory Instance;
		public override Type ConfigType
		{ 
			get
			{
				return typeof(ActivityFFishStaskConfig);
			}
		}

		public override string ConfigFile
		{ 
			get
			{
				return "Activity/ActivityFFishStaskConfig";
			}
		}

		public override void  EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class ActivityFFishStaskConfig: ActivityTaskConfig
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
		public ActivityFFishStaskConfig()
		{
			// Marks the row as having bonuses, matching the two BonusId/BonusNum pairs below.
			m_HasBonus = true;		
		}
		
		public override bool Initialize()
		{
			if (this.m_Initialized)
				return false;
			// On the first call every column is copied, and then base.Initialize decides the
			// returned value.
			InitializeGeneratedFields();
			return base.Initialize();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Group = base.QueryInt("Group");
			No = base.QueryInt("No");
			Cond = base.QueryInt("Cond");
			// Bonus values are stored straight into their fields, while Group, No and Cond above
			// go through setters; neither path calls Initialize.
			m_BonusId1 = base.QueryInt("BonusId1");
			m_BonusNum1 = base.QueryInt("BonusNum1");
			m_BonusId2 = base.QueryInt("BonusId2");
			m_BonusNum2 = base.QueryInt("BonusNum2");
		}
	}
}
