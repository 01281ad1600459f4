/*
 * Indexes the main task table when it is loaded. OnInitialized walks every enabled row and builds
 * lookups: by Type, sorted by Level; by MainType; from MainType to its distinct Types; from Type
 * to its sort value; and a list of main types that leaves out 11 and ends with 100. The getters
 * return these internal collections directly, or null or 0 for unknown keys. Each TaskMainConfig
 * reads its row lazily, resolves its pool task on demand, and judges completion from role progress
 * against CondValue.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class TaskMainConfigCategory : ACategory<TaskMainConfig>
    {
		/// <summary>
		/// Type to enabled configs; each list is sorted by Level after loading.
		/// </summary>
		Dictionary<int, List<TaskMainConfig>> m_MainTasks;
		/// <summary>
		/// MainType to its enabled configs, in the order they were enumerated.
		/// </summary>
		Dictionary<int, List<TaskMainConfig>> m_MainTypeTasks;
		/// <summary>
		/// MainType to the distinct Types that appear under it.
		/// </summary>
		Dictionary<int, List<int>> m_MainTypeToType;
		// TaskPoolConfig的Type 和 排序值
		Dictionary<int, int> m_TypeSorts;
		/// <summary>
		/// Main types in order of first appearance, without 11 and with 100 appended at the end.
		/// </summary>
		List<int> m_NormalMainTaskTypes;
		List<TaskMainConfig> m_MainTypeTasksConfigs;

        public static TaskMainConfigCategory Instance;
        
        protected override void OnInitialized()
		{
			base.OnInitialized();
			m_MainTasks = new Dictionary<int, List<TaskMainConfig>>();
			m_MainTypeTasks = new Dictionary<int, List<TaskMainConfig>>();
			m_MainTypeToType = new Dictionary<int, List<int>>();
			m_TypeSorts = new Dictionary<int, int>();
			m_NormalMainTaskTypes = new List<int>();
			m_MainTypeTasksConfigs = new List<TaskMainConfig>();
			
			// Disabled rows are skipped, so they appear in none of the lookups.
			foreach (KeyValuePair<int, TaskMainConfig> pair in dict)
			{
				TaskMainConfig config = pair.Value;
				if (config.Disable)
					continue;
				if (!m_MainTasks.TryGetValue(config.Type, out List<TaskMainConfig> configs))
				{
					configs = new List<TaskMainConfig>();
					m_MainTasks.Add(config.Type, configs);
					// TypeSort is recorded from the first config seen for each Type; later rows of
					// the same Type cannot change it.
					m_TypeSorts.Add(config.Type, config.TypeSort);
				}

				configs.Add(config);

				if (!m_MainTypeTasks.TryGetValue(config.MainType, out List<TaskMainConfig> byTypeConfigs))
				{
					byTypeConfigs = new List<TaskMainConfig>();
                    m_MainTypeTasks.Add(config.MainType, byTypeConfigs);
					// MainType 11 still gets its list in m_MainTypeTasks but is left out of the
					// normal list.
					if (config.MainType != 11)
						m_NormalMainTaskTypes.Add(config.MainType);
				}

				byTypeConfigs.Add(config);

				if (!m_MainTypeToType.TryGetValue(config.MainType, out List<int> types))
				{
					types = new List<int>();
					m_MainTypeToType.Add(config.MainType, types);
				}

				// Contains keeps each Type listed once per MainType, however many rows share it.
				if (!types.Contains(config.Type))
				{
					types.Add(config.Type);
				}
			}

			foreach (KeyValuePair<int, List<TaskMainConfig>> pair in m_MainTasks)
			{
				// Sorting happens after all rows are added, so each Type's list is ordered by the
				// Level-based score.
				SortHelper.SortQ(pair.Value, GetTaskScore, true);
			}

			// 100 is appended after the scan whether or not any row uses it.
			m_NormalMainTaskTypes.Add(100);
		}
		
		/// <summary>
		/// Level is the only value written into the sort score.
		/// </summary>
		private ulong GetTaskScore(TaskMainConfig config)
		{
			ulong score = 0;
			SortHelper.SetSortValueBits(ref score, 0, 10, config.Level);
			return score;
		}

		/// <summary>
		/// Types with no enabled row report a sort value of 0.
		/// </summary>
		public int GetTaskTySort(int type)
		{
			if (m_TypeSorts.ContainsKey(type))
			{
				return m_TypeSorts[type];
			}
			return 0;
		}

		/// <summary>
		/// Returns null when no enabled row has this Type; callers must check before iterating.
		/// </summary>
		public List<TaskMainConfig> GetMainTaskConfigs(int type)
		{
			if (!m_MainTasks.ContainsKey(type))
			{
				return null;
			}
			return m_MainTasks[type];
		}

		/// <summary>
		/// GetByTypesMainType
		/// </summary>
		public List<TaskMainConfig> GetConfigsByTaskMainType(int type)
		{
			if (!m_MainTypeTasks.ContainsKey(type))
			{
				return null;
			}
			return m_MainTypeTasks[type];
		}
		
		/// <summary>
		/// Returns the live index itself, so changes made by callers affect every later lookup.
		/// </summary>
		public Dictionary<int, List<TaskMainConfig>> GetAllMainTaskConfig()
		{
			return m_MainTasks;
		}
		
		/// <summary>
		/// 获取福利之外的任务类型
		/// </summary>
		/// <returns></returns>
		public List<int> GetNormalMainTaskTypes()
		{
			return m_NormalMainTaskTypes;
		}
		/// <summary>
		/// Hides only the Ladder main type, and only for players flagged IsInReviewHide.
		/// </summary>
		public bool HideInReview(Player player, int type)
		{
			if (!player.IsInReviewHide)
			{
				return false;
			}
			TaskMainType taskMainType = (TaskMainType)type;
			if (taskMainType == TaskMainType.Ladder)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// For flagged players, only task type 1089 is hidden.
		/// </summary>
		public bool HideInReviewType(Player player, int type)
		{
			if (!player.IsInReviewHide)
			{
				return false;
			}
			if (type == 1089)
			{
				return true;
			}
			return false;
		}

		public override Type ConfigType => typeof (TaskMainConfig);

		public override string ConfigFile => "TaskMainConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
    }


    /// <summary>
    /// One main task row. It is read lazily and linked to its TaskPoolConfig through Type.
    /// </summary>
    public class TaskMainConfig : IConfig
    {
        private TaskPoolConfig m_Task;
        public TaskPoolConfig Task
        {
            get
            {
                // The pool lookup is cached after it succeeds; a null result leaves the cache
                // empty, so the next access looks it up again.
                return m_Task ?? (m_Task = TaskPoolConfigCategory.Instance.Get(Type));
            }
        }
        public int CondValue
        {
            get
            {
                // Type 1009 needs its Value plus 1000, so Value 5 requires progress 5005; every
                // other type uses Value unchanged.
                if (Type == 1009)
                    return Value + 1000;
                return Value;
            }
        }
        public bool IsFinish(Role role)
        {
            // Progress is keyed by Type and Value2, and the task is finished once it reaches
            // CondValue inclusively.
            return role.GetTaskProg(Type, Value2) >= this.CondValue;
        }

        protected int m_Level;
        protected int m_MainType;
        protected int m_Type;
        protected int m_TypeSort;
        protected int m_Value;
        protected int m_Value2;
        protected int m_Gold;
        protected int m_Diamond;
        protected int[] m_Other;

        protected bool m_Disable;

        public int Level
        {
            get
            {
                Initialize();
                return this.m_Level;
            }
            protected set
            {
                this.m_Level = value;
            }
        }

        public int MainType
        {
            get
            {
                Initialize();
                return this.m_MainType;
            }
            protected set
            {
                this.m_MainType = value;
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

        public int TypeSort
        {
            get
            {
                Initialize();
                return this.m_TypeSort;
            }
            protected set
            {
                this.m_TypeSort = value;
            }
        }

        public int Value
        {
            get
            {
                Initialize();
                return this.m_Value;
            }
            protected set
            {
                this.m_Value = value;
            }
        }

        public int Value2
        {
            get
            {
                Initialize();
                return this.m_Value2;
            }
            protected set
            {
                this.m_Value2 = value;
            }
        }

        public int Gold
        {
            get
            {
                Initialize();
                return this.m_Gold;
            }
            protected set
            {
                this.m_Gold = value;
            }
        }

        public int Diamond
        {
            get
            {
                Initialize();
                return this.m_Diamond;
            }
            protected set
            {
                this.m_Diamond = value;
            }
        }

        public int[] Other
        {
            get
            {
                Initialize();
                return this.m_Other;
            }
            protected set
            {
                this.m_Other = value;
            }
        }

        public bool Disable
        {
            get
            {
                Initialize();
                return this.m_Disable;
            }
            protected set
            {
                this.m_Disable = value;
            }
        }

        /// <summary>
        /// Sets the inherited m_HasBonus flag to false for main task rows.
        /// </summary>
        public TaskMainConfig()
        {
            m_HasBonus = false;
        }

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
            m_Level = QueryInt("Level");
            m_MainType = QueryInt("MainType");
            m_Type = QueryInt("Type");
            m_TypeSort = QueryInt("TypeSort");
            m_Value = QueryInt("Value");
            m_Value2 = QueryInt("Value2");
            m_Gold = QueryInt("Gold");
            m_Diamond = QueryInt("Diamond");
            // Other is read as an int array, unlike the scalar columns around it.
            m_Other = QueryIntArrayS("Other");
            m_Disable = QueryBoolean("Disable");
        }
    }
}
