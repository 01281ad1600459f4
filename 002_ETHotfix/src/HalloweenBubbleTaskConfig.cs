/*
 * Defines the Halloween bubble task table. The category reports HalloweenBubbleTaskConfig as its
 * row class and names the resource path to load. Each row exposes a group, a task id, a condition
 * and three bonus id and count pairs. Every getter calls Initialize first, so the row's columns
 * are copied through QueryInt the first time any property is read, after which the base class
 * finishes initialization. Instance is filled in only after the base EndInit step.
 */
using System;

namespace ETHotfix
{
	/// <summary>
	///任务
	/// </summary>

	[ETModel.Config(-1073741568)]
	public class HalloweenBubbleTaskConfigCategory : ThemeTaskConfigCategory
	{
		/// <summary>
		/// This stays null before EndInit, and the last instance to finish EndInit wins.
		/// </summary>
		public static HalloweenBubbleTaskConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof(HalloweenBubbleTaskConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/HalloweenBubbleTaskConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			// Assigned after the base call, so a failure in base.EndInit leaves Instance
			// unchanged.
			Instance = this;
		}
	}

	/// <summary>
	///任务
	/// </summary>

	public class HalloweenBubbleTaskConfig : ThemeTaskConfig
	{
		protected int m_Group;
		protected int m_TaskId;
		/// <summary>
		/// This row has no TaskArg column, so only Group, TaskId and Cond override the task base.
		/// </summary>
		protected int m_Cond;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;

		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set => m_Group = value;
		}

		public override int TaskId
		{
			get
			{
				Initialize();
				return m_TaskId;
			}
			protected set => m_TaskId = value;
		}

		public override int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set => m_Cond = value;
		}

		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set => m_BonusId1 = value;
		}

		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set => m_BonusNum1 = value;
		}

		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set => m_BonusId2 = value;
		}

		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set => m_BonusNum2 = value;
		}

		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set => m_BonusId3 = value;
		}

		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set => m_BonusNum3 = value;
		}


		public HalloweenBubbleTaskConfig()
		{
			// Task rows are flagged as carrying bonuses.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// An early return of false tells the caller that no loading happened on this call.
			if (m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			// The fields are populated before base.Initialize runs.
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// Setter assignment stores the value only, with no Initialize call, so there is no
			// recursion.
			Group = base.QueryInt("Group");

			TaskId = base.QueryInt("TaskId");

			Cond = base.QueryInt("Cond");

			// Bonus pairs are written straight to their fields, which matches what the setters
			// would do.
			m_BonusId1 = base.QueryInt("BonusId1");

			m_BonusNum1 = base.QueryInt("BonusNum1");

			m_BonusId2 = base.QueryInt("BonusId2");

			m_BonusNum2 = base.QueryInt("BonusNum2");

			m_BonusId3 = base.QueryInt("BonusId3");

			m_BonusNum3 = base.QueryInt("BonusNum3");
		}
	}
}
