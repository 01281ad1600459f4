/*
 * Binds the Theme/ThemeExploreTaskConfig_04 table to task rows with No, TaskId, Cond, TaskArg and
 * two bonus id/count pairs. After base EndInit, the category stores itself in the static Instance.
 * Every getter calls Initialize first. The first call copies each column by name through QueryInt
 * and then returns base.Initialize, and later calls return false.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Its two overrides give the base the row class and the table path to load.
    /// </summary>
    [Config(-1073741568)]
    public class ThemeExploreTaskConfig_04Category : ThemeTaskConfigCategory
    {
		public static ThemeExploreTaskConfig_04Category Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof(ThemeExploreTaskConfig_04);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/ThemeExploreTaskConfig_04";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			// Instance remains null until base.EndInit returns, and a later category of this type
			// replaces it.
			Instance = this;
		}
	}

    public class ThemeExploreTaskConfig_04: ThemeTaskConfig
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
				// Getters never read a field before Initialize has had its chance to fill the row.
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

		public ThemeExploreTaskConfig_04()
		{
		    m_HasBonus = true;
		}

		public override bool Initialize()
		{
			// Once initialized, the row is not queried again and the call reports false.
			if (this.m_Initialized)
			{
				return false;
			}

			// Columns are set before base.Initialize is called.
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
			// Bonus columns bypass the setters and go straight to fields; neither path calls
			// Initialize, so the fill cannot recurse.
			this.m_BonusId1 = base.QueryInt("BonusId1");
			this.m_BonusNum1 = base.QueryInt("BonusNum1");
			this.m_BonusId2 = base.QueryInt("BonusId2");
			this.m_BonusNum2 = base.QueryInt("BonusNum2");
		}
	}
}
