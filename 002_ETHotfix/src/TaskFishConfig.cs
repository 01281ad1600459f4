/*
 * Loads fishing task rows grouped by an integer group. The category publishes itself as Instance
 * in EndInit and exposes the group keys as Tasks. Each TaskFishConfig lazily reads its row on
 * first property access. Two static helpers decide, for a role, whether a task's reward was
 * already claimed and whether its progress target is met.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class TaskFishConfigCategory: IntGroupConfigCategory
	{
		/// <summary>
		/// Stays null until EndInit has run on a loaded category.
		/// </summary>
		public static TaskFishConfigCategory Instance;
		
		/// <summary>
		/// The keys of the inherited m_Groups, one per configured group.
		/// </summary>
		public System.Collections.Generic.ICollection<int> Tasks => m_Groups.Keys;
		
		public override Type ConfigType => typeof (TaskFishConfig);
		
		public override string ConfigFile => "TaskFishConfig";
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class TaskFishConfig: IntGroupConfig
	{
		protected int m_Group;

		protected int m_Type;

		protected int m_TaskArg;

		protected int m_Cond;

		protected int m_BonusId1;

		protected int m_BonusNum1;

		protected int m_BonusId2;

		protected int m_BonusNum2;

		/// <summary>
		/// Resolves the pool entry for the task's Type. A daily pool task counts as claimed when
		/// the role has daily record 3 for this task id; any task also counts as claimed when
		/// FishingInfo reports it bonused.
		/// </summary>
		public static bool CheckTaskBonused(Role role, TaskFishConfig taskCfg)
		{
			TaskPoolConfig tpCfg = TaskPoolConfigCategory.Instance.Get(taskCfg.Type);
			if (tpCfg.IsDaily && role.HasDailyRecord(3, taskCfg.Id))
			{
				return true;
			}
			if (role.FishingInfo.IsTaskBonused(taskCfg.Id))
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Progress is looked up by Type and TaskArg and compared with Cond inclusively; with Cond
		/// 10, progress 10 is complete and 9 is not.
		/// </summary>
		public static bool CheckTaskCompleted(Role role, TaskFishConfig taskCfg)
		{
			int prog = role.GetTaskProg(taskCfg.Type, taskCfg.TaskArg);
			if (prog >= taskCfg.Cond)
			{
				return true;
			}
			return false;
		}

        public override int Group
        {
			get
			{
                Initialize();
                return this.m_Group;
			}
			protected set
			{
                this.m_Group = value;
			}
		}

        public int Type
        {
			get
			{
                Initialize();
                return this.m_Type;
			}
			protected set
			{
                this.m_Type = value;
			}
		}

        public int TaskArg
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

        public int Cond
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

		/// <summary>
		/// Sets the inherited m_HasBonus flag to true for fishing task rows.
		/// </summary>
		public TaskFishConfig()
		{
			m_HasBonus = true;
		}

		/// <summary>
		/// Loads the row once; later calls return false without rereading the fields.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Group goes through its protected setter, which only stores the value, unlike the
			// other fields that are written directly.
			Group = QueryInt("Group");
			m_Type = QueryInt("Type");
			m_TaskArg = QueryInt("TaskArg");
			m_Cond = QueryInt("Cond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
		}
	}
}
