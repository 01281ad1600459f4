/*
 * Binds the Theme/ThemeExploreTaskConfig table to task rows with No, TaskId, Cond, TaskArg and two
 * bonus id/count pairs. The category names that row type and file, and after base EndInit it
 * stores itself in a static Instance. Rows fill lazily. Any getter calls Initialize, whose first
 * run copies each column by name through QueryInt and then returns base.Initialize.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Derives from ThemeTaskConfigCategory rather than the display category, and its overrides
    /// select the row class and table path.
    /// </summary>
    [Config(-1073741568)]
    public class ThemeExploreTaskConfigCategory : ThemeTaskConfigCategory
    {
		public static ThemeExploreTaskConfigCategory Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof(ThemeExploreTaskConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/ThemeExploreTaskConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// Instance is null until base.EndInit completes; a later category of this type that
			// finishes EndInit overwrites it.
			Instance = this;
		}
	}

    public class ThemeExploreTaskConfig: ThemeTaskConfig
    {
		protected int m_No;
		protected int m_TaskId;
		protected int m_Cond;
		protected int m_TaskArg;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;

		public override int No
		{
			get
			{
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

		public ThemeExploreTaskConfig()
		{
		    m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Returns false without re-reading once the row is initialized.
			if (this.m_Initialized)
			{
				return false;
			}

			// The fill happens before base.Initialize, so the columns are set when the base step
			// starts.
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.No = base.QueryInt("No");
			this.TaskId = base.QueryInt("TaskId");
			this.Cond = base.QueryInt("Cond");
			this.TaskArg = base.QueryInt("TaskArg");
			// The two bonus pairs are written straight to their fields; the other four columns use
			// setters. Neither calls Initialize.
			this.m_BonusId1 = base.QueryInt("BonusId1");
			this.m_BonusNum1 = base.QueryInt("BonusNum1");
			this.m_BonusId2 = base.QueryInt("BonusId2");
			this.m_BonusNum2 = base.QueryInt("BonusNum2");
		}
	}
}
