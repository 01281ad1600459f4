/*
 * Defines the Halloween draw task table. The category reports HalloweenDrawTaskConfig as its row
 * class and names the resource path to load. Each row carries a group, a task id, a condition and
 * three bonus id and count pairs. Getters are lazy: each calls Initialize, which on first use
 * copies the nine integer columns through QueryInt and then runs the base step. Instance becomes
 * available once base.EndInit has finished.
 */
using System;

namespace ETHotfix
{
	/// <summary>
	///任务
	/// </summary>

	[ETModel.Config(-1073741568)]
	public class HalloweenDrawTaskConfigCategory : ThemeTaskConfigCategory
	{
		/// <summary>
		/// This is null before EndInit, and the last instance to complete EndInit is the one kept.
		/// </summary>
		public static HalloweenDrawTaskConfigCategory Instance;

		public override Type ConfigType
		{
			get { return typeof(HalloweenDrawTaskConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/HalloweenDrawTaskConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			// Assigned only after the base call returns.
			Instance = this;
		}
	}

	/// <summary>
	///任务
	/// </summary>

	public class HalloweenDrawTaskConfig : ThemeTaskConfig
	{
		protected int m_Group;
		protected int m_TaskId;
		/// <summary>
		/// These three fields override the task base. This row type has no TaskArg column.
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


		public HalloweenDrawTaskConfig()
		{
			// Draw task rows are flagged as carrying bonuses.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Returns false on later calls without querying any column.
			if (m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			// The base step sees fields that are already filled, and its result goes back to the
			// caller.
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// Property setters here only store the value, so no nested Initialize takes place.
			Group = base.QueryInt("Group");

			TaskId = base.QueryInt("TaskId");

			Cond = base.QueryInt("Cond");

			// The bonus pairs bypass their setters and write the fields directly, with the same
			// effect.
			m_BonusId1 = base.QueryInt("BonusId1");

			m_BonusNum1 = base.QueryInt("BonusNum1");

			m_BonusId2 = base.QueryInt("BonusId2");

			m_BonusNum2 = base.QueryInt("BonusNum2");

			m_BonusId3 = base.QueryInt("BonusId3");

			m_BonusNum3 = base.QueryInt("BonusNum3");
		}
	}
}
