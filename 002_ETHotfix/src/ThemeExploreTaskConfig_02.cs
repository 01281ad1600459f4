/*
 * Binds the Theme/ThemeExploreTaskConfig_02 table to task rows carrying No, TaskId, Cond, TaskArg
 * and three bonus id/count pairs. The category reports its row type and file to the base, and once
 * base EndInit is done it becomes the static Instance. A row reads nothing until a getter runs.
 * Every getter calls Initialize, whose first run copies each column through QueryInt and then
 * returns the base Initialize result.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Same Config attribute value as the other categories here; ConfigType and ConfigFile are the
    /// only data the base takes from this subclass.
    /// </summary>
    [Config(-1073741568)]
    public class ThemeExploreTaskConfig_02Category : ThemeTaskConfigCategory
    {
		public static ThemeExploreTaskConfig_02Category Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof(ThemeExploreTaskConfig_02);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/ThemeExploreTaskConfig_02";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// Set after base.EndInit, so Instance stays null during the base load.
			Instance = this;
		}
	}

    public class ThemeExploreTaskConfig_02: ThemeTaskConfig
    {
		protected int m_No;
		protected int m_TaskId;
		protected int m_Cond;
		protected int m_TaskArg;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;

		public override int No
		{
			get
			{
				// The first read of any property here triggers the one-time fill of every column.
				Initialize();
				return this.m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}

		public override int TaskId
		{
			get
			{
				Initialize();
				return this.m_TaskId;
			}
			protected set
			{
				this.m_TaskId = value;
			}
		}

		public override int Cond
		{
			get
			{
				Initialize();
				return this.m_Cond;
			}
			protected set
			{
				this.m_Cond = value;
			}
		}

		public override int TaskArg
		{
			get
			{
				Initialize();
				return this.m_TaskArg;
			}
			protected set
			{
				this.m_TaskArg = value;
			}
		}

		public int BonusId1
		{
			get
			{
				Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}

		public int BonusNum1
		{
			get
			{
				Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}

		public int BonusId2
		{
			get
			{
				Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}

		public int BonusNum2
		{
			get
			{
				Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}

		public int BonusId3
		{
			get
			{
				Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}

		public int BonusNum3
		{
			get
			{
				Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}

		public ThemeExploreTaskConfig_02()
		{
		    // Flags bonus data from construction on, before Initialize has read anything.
		    m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// A repeat call is a no-op that returns false.
			if (this.m_Initialized)
			{
				return false;
			}

			// Keeps the columns ahead of base.Initialize, so they are present when that call
			// starts.
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Only setters and fields are written here. Reading a getter would call Initialize
			// again before the fill ends.
			this.No = base.QueryInt("No");
			this.TaskId = base.QueryInt("TaskId");
			this.Cond = base.QueryInt("Cond");
			this.TaskArg = base.QueryInt("TaskArg");
			this.m_BonusId1 = base.QueryInt("BonusId1");
			this.m_BonusNum1 = base.QueryInt("BonusNum1");
			this.m_BonusId2 = base.QueryInt("BonusId2");
			this.m_BonusNum2 = base.QueryInt("BonusNum2");
			// This table has a third bonus pair, read like the first two.
			this.m_BonusId3 = base.QueryInt("BonusId3");
			this.m_BonusNum3 = base.QueryInt("BonusNum3");
		}
	}
}
