/*
 * Holds the daily task configs and indexes them by task type. On initialization the category
 * keeps, for each Type, the first config it meets that is not disabled, and GetConfig and GetTasks
 * read from that index. Each config fills its fields from its raw data the first time any property
 * is read, and resolves its pool task lazily by Type.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    [ConfigAttribute(ConfigIndexFlag.AID_ALL)]
    public class TaskDailyConfigCategory : ACategory<TaskDailyConfig>
    {
        /// <summary>
        /// Maps Type to config; disabled configs are left out and later duplicates of a Type are
        /// ignored.
        /// </summary>
        private Dictionary<int, TaskDailyConfig> m_DailyTaskDict;

        /// <summary>
        /// Set in EndInit; null until then.
        /// </summary>
        public static TaskDailyConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_DailyTaskDict = new Dictionary<int, TaskDailyConfig>();
            // Reading Disable and Type here triggers each config's Initialize.
            dict.Foreach((key, value) =>
            {
                if (value.Disable) return;

                if (!m_DailyTaskDict.ContainsKey(value.Type))
                {
                    m_DailyTaskDict.Add(value.Type, value);
                }
            });
        }

        public TaskDailyConfig GetConfig(int type)
        {
            // Gives null for a type that is absent or whose configs are all disabled.
            if (m_DailyTaskDict.ContainsKey(type))
            {
                return m_DailyTaskDict[type];
            }

            return null;
        }

        public Dictionary<int, TaskDailyConfig> GetTasks()
        {
            // Returns the index itself, so changes made by a caller affect later lookups.
            return m_DailyTaskDict;
        }

        public override System.Type ConfigType
        {
            get
            {
                return typeof(TaskDailyConfig);
            }
        }

        public override string ConfigFile
        {
            get
            {
                return "TaskDailyConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Instance is published only after base.EndInit has finished.
            Instance = this;
        }
    }


    /// <summary>
    /// 任务池配置
    /// </summary>
    public class TaskDailyConfig : IConfig
    {
        /*****Category*****/

        /*****Editable*****/

        /*****Generated*****/
        protected int m_Type;
        protected int m_Value;
        protected int m_Active;
        protected bool m_Disable;
        private TaskPoolConfig m_Task;

        public TaskPoolConfig Task
        {
            get
            {
                // Looked up once and cached; a null result is looked up again on the next read.
                return m_Task ?? (m_Task = TaskPoolConfigCategory.Instance.Get(Type));
            }
        }

        /// <summary>
        /// 任务类型
        /// 类型：int
        /// </summary>
        public int Type
        {
            get
            {
                // Each getter first makes sure the generated fields have been read.
                Initialize();
                return m_Type;
            }
            protected set { m_Type = value; }
        }
        /// <summary>
        /// 任务参数
        /// 类型：int
        /// </summary>
        public int Value
        {
            get
            {
                Initialize();
                return m_Value;
            }
            protected set { m_Value = value; }
        }
        /// <summary>
        /// 任务进度
        /// 类型：int
        /// </summary>
        public int Active
        {
            get
            {
                Initialize();
                return m_Active;
            }
            protected set { m_Active = value; }
        }

        /// <summary>
        /// 失效
        /// 类型：bool
        /// </summary>
        public bool Disable
        {
            get
            {
                Initialize();
                return m_Disable;
            }
            protected set { m_Disable = value; }
        }
        public TaskDailyConfig()
        {
            m_HasBonus = false;
        }

        #region 配置字段初始化实例

        public override bool Initialize()
        {
            // Later calls return false without reading the fields again.
            if (m_Initialized)
                return false;

            InitializeGeneratedFields();

            // The fields are filled before base.Initialize runs.
            return base.Initialize();
        }

        #endregion 配置字段初始化实例

        /*****code-creater function-can not be modified*****/

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_Type = QueryInt("Type");
            m_Value = QueryInt("Value");
            m_Active = QueryInt("Active");
            m_Disable = QueryBoolean("Disable");
        }
        /*****code-creater function-can not be modified*****/
    }

}
