/*
 * Carries the same ten task columns as the Carnival card task table, read from
 * "Theme/CarnivalCardTaskConfig_98" into the separate row type CarnivalCardTaskConfig_98. The
 * category hands its row type and file path to the base class and publishes itself through its own
 * static Instance after base.EndInit. Row getters call Initialize first, so every column is loaded
 * together on the first access. They are not reloaded once m_Initialized is true.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// The AppType flags are OR-ed together and cast to int, the same flags used by the non-_98
	/// task category.
	/// </summary>
	[ConfigAttribute((int)(AppType.AllServer | (AppType.Client | AppType.Benchmark)))]
	public class CarnivalCardTaskConfig_98Category : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Independent of CarnivalCardTaskConfigCategory.Instance; it stays null until this
		/// category's EndInit runs.
		/// </summary>
		public static CarnivalCardTaskConfig_98Category Instance;
		public override System.Type ConfigType
		{
			get
			{
				return typeof(CarnivalCardTaskConfig_98);
			}
		}
		public override string ConfigFile
		{
			get
			{
				return "Theme/CarnivalCardTaskConfig_98";
			}
		}
		public override void EndInit()
		{
			// The base step completes before Instance is set, so an exception there leaves
			// Instance unchanged.
			base.EndInit();
			Instance = this;
		}
	}
	public class CarnivalCardTaskConfig_98: ThemeTaskConfig
	{
		protected int m_Group;
		
		public override int Group
		{
			get
			{
				// An override of a base member, so reads through the base type also trigger the
				// column load.
				Initialize();
				return m_Group;
			}
			protected set
			{
				this.m_Group = value;
			}
		}
		
		protected int m_TaskId;
		
		public override int TaskId
		{
			get
			{
				Initialize();
				return m_TaskId;
			}
			protected set
			{
				this.m_TaskId = value;
			}
		}
		
		protected int m_TaskArg;
		
		public override int TaskArg
		{
			get
			{
				Initialize();
				return m_TaskArg;
			}
			protected set
			{
				this.m_TaskArg = value;
			}
		}
		
		protected int m_Cond;
		
		public override int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set
			{
				this.m_Cond = value;
			}
		}
		
		protected int m_BonusId1;
		
		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		
		protected int m_BonusNum1;
		
		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		
		protected int m_BonusId2;
		
		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}
		
		protected int m_BonusNum2;
		
		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}
		
		protected int m_BonusId3;
		
		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}
		
		protected int m_BonusNum3;
		
		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}
		
		public CarnivalCardTaskConfig_98()
		{
			// Sets the inherited m_HasBonus flag to true before any column is read.
			this.m_HasBonus = true;
		}

		/// <summary>
		/// A second call returns false immediately once m_Initialized is true. The first call loads
		/// the columns and returns base.Initialize's result.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			// The columns are copied before base.Initialize is called.
			this.InitializeGeneratedFields();
			return base.Initialize();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Group, TaskId, TaskArg and Cond are set through their setters, and the bonus columns
			// directly; both only assign.
			this.Group = this.QueryInt("Group");
			this.TaskId = this.QueryInt("TaskId");
			this.TaskArg = this.QueryInt("TaskArg");
			this.Cond = this.QueryInt("Cond");
			this.m_BonusId1 = this.QueryInt("BonusId1");
			this.m_BonusNum1 = this.QueryInt("BonusNum1");
			this.m_BonusId2 = this.QueryInt("BonusId2");
			this.m_BonusNum2 = this.QueryInt("BonusNum2");
			this.m_BonusId3 = this.QueryInt("BonusId3");
			this.m_BonusNum3 = this.QueryInt("BonusNum3");
		}
	}
}
