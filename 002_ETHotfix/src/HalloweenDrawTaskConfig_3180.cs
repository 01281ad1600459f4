/*
 * Defines a second Halloween draw task table, described as the asset variant. It has the same row
 * shape as the plain draw task table, a group, a task id, a condition and three bonus id and count
 * pairs, but its own category, row class and resource path. Every getter calls Initialize first,
 * which copies the columns through QueryInt on first use and then defers to the base class. The
 * category fills the static Instance once base.EndInit has returned.
 */
using System;

namespace ETHotfix
{
	/// <summary>
	///任务(资产)
	/// </summary>

	[ETModel.Config(-1073741568)]
	public class HalloweenDrawTaskConfig_3180Category : ThemeTaskConfigCategory
	{
		/// <summary>
		/// This handle is separate from the one on the plain draw task category, so the two tables
		/// are reached independently.
		/// </summary>
		public static HalloweenDrawTaskConfig_3180Category Instance;

		public override Type ConfigType
		{
			get { return typeof(HalloweenDrawTaskConfig_3180); }
		}

		public override string ConfigFile
		{
			// Only this path and the class names separate this table from the plain draw task
			// table.
			get { return "Theme/HalloweenDrawTaskConfig_3180"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			// Set after the base call, so it stays unset if base.EndInit throws.
			Instance = this;
		}
	}

	/// <summary>
	///任务(资产)
	/// </summary>

	public class HalloweenDrawTaskConfig_3180 : ThemeTaskConfig
	{
		protected int m_Group;
		protected int m_TaskId;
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


		public HalloweenDrawTaskConfig_3180()
		{
			// Rows of this table are flagged as carrying bonuses.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// A row that is already initialized returns false and is left as it is.
			if (m_Initialized)
			{
				return false;
			}

			InitializeGeneratedFields();
			// The fields are filled before the base step, and the base result is returned.
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// Assigning through the setters does not call Initialize, so there is no recursion.
			Group = base.QueryInt("Group");

			TaskId = base.QueryInt("TaskId");

			Cond = base.QueryInt("Cond");

			// Bonus pairs go straight into their fields.
			m_BonusId1 = base.QueryInt("BonusId1");

			m_BonusNum1 = base.QueryInt("BonusNum1");

			m_BonusId2 = base.QueryInt("BonusId2");

			m_BonusNum2 = base.QueryInt("BonusNum2");

			m_BonusId3 = base.QueryInt("BonusId3");

			m_BonusNum3 = base.QueryInt("BonusNum3");
		}
	}
}
