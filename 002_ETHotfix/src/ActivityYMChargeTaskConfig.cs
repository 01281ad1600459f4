/*
 * Loads Activity/ActivityYMChargeTaskConfig as ActivityYMChargeTaskConfig rows, a task-style table
 * in which each row carries a group, an ordering number, a task id, a condition, text and five
 * bonus id/count pairs. The category names the row type and the file, then publishes itself
 * through Instance after base.EndInit. Row values load lazily: the first getter call runs
 * Initialize, which queries each column by name into the m_ fields and then calls base.Initialize.
 */
using ETModel;

namespace ETHotfix
{
    [Config(1<<8 | 1<<30 | 1<<31)]
    public class ActivityYMChargeTaskConfigCategory : ActivityTaskConfigCategory
    {
        /// <summary>
        /// Set at the end of EndInit. It remains null before then, and a second category finishing
        /// EndInit overwrites it.
        /// </summary>
        public static ActivityYMChargeTaskConfigCategory Instance;
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;

        }

        /// <summary>
        /// The row type has to match the class defined below, because the base category builds rows
        /// of this type for the file named in ConfigFile.
        /// </summary>
        public override System.Type ConfigType
        {
            get { return typeof(ActivityYMChargeTaskConfig); }
        }

        public override string ConfigFile
        {
            // Table path under the Activity folder. Its columns must carry the sixteen keys
            // queried below.
            get { return "Activity/ActivityYMChargeTaskConfig"; }
        }
    }

    public class ActivityYMChargeTaskConfig : ActivityTaskConfig
	{
        /// <summary>
        /// Backing fields. They keep default values (0 or null) until the query pass writes them.
        /// </summary>
        protected int m_Group;
        protected int m_No;
        protected int m_TaskId;
        protected int m_Cond;
        protected string m_Name;
        protected string m_Desc;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        protected int m_BonusId4;
        protected int m_BonusNum4;
        protected int m_BonusId5;
        protected int m_BonusNum5;
    
        /// <summary>
        /// Group, No, TaskId, Cond and Desc override base members, so base-typed code reaches these
        /// loaded values too.
        /// </summary>
        public override int Group
        {
            get
            {
                Initialize();
                return m_Group;
            }
            protected set
            {
                m_Group = value;
            }
        }
        public override int No
        {
            get
            {
                Initialize();
                return m_No;
            }
            protected set
            {
                m_No = value;
            }
        }
        public override int TaskId
        {
            get
            {
                Initialize();
                return m_TaskId;
            }
            protected set
            {
                m_TaskId = value;
            }
        }
        public override int Cond
        {
            get
            {
                Initialize();
                return m_Cond;
            }
            protected set
            {
                m_Cond = value;
            }
        }
        /// <summary>
        /// Unlike the other text field Desc, Name is declared without override here, so it is
        /// reachable only through ActivityYMChargeTaskConfig or a derived type.
        /// </summary>
        public string Name
        {
            get
            {
                Initialize();
                return m_Name;
            }
            protected set
            {
                m_Name = value;
            }
        }
        public override string Desc
        {
            get
            {
                Initialize();
                return m_Desc;
            }
            protected set
            {
                m_Desc = value;
            }
        }
        /// <summary>
        /// Five bonus id/count pairs follow, BonusId1 with BonusNum1 through BonusId5 with
        /// BonusNum5. Each half of a pair is its own column, and nothing here checks that an id has
        /// a matching count.
        /// </summary>
        public int BonusId1
        {
            get
            {
                Initialize();
                return m_BonusId1;
            }
            protected set
            {
                m_BonusId1 = value;
            }
        }
        public int BonusNum1
        {
            get
            {
                Initialize();
                return m_BonusNum1;
            }
            protected set
            {
                m_BonusNum1 = value;
            }
        }
        public int BonusId2
        {
            get
            {
                Initialize();
                return m_BonusId2;
            }
            protected set
            {
                m_BonusId2 = value;
            }
        }
        public int BonusNum2
        {
            get
            {
                Initialize();
                return m_BonusNum2;
            }
            protected set
            {
                m_BonusNum2 = value;
            }
        }
        public int BonusId3
        {
            get
            {
                Initialize();
                return m_BonusId3;
            }
            protected set
            {
                m_BonusId3 = value;
            }
        }
        public int BonusNum3
        {
            get
            {
                Initialize();
                return m_BonusNum3;
            }
            protected set
            {
                m_BonusNum3 = value;
            }
        }
        public int BonusId4
        {
            get
            {
                Initialize();
                return m_BonusId4;
            }
            protected set
            {
                m_BonusId4 = value;
            }
        }
        public int BonusNum4
        {
            get
            {
                Initialize();
                return m_BonusNum4;
            }
            protected set
            {
                m_BonusNum4 = value;
            }
        }
        public int BonusId5
        {
            get
            {
                Initialize();
                return m_BonusId5;
            }
            protected set
            {
                m_BonusId5 = value;
            }
        }
        public int BonusNum5
        {
            get
            {
                Initialize();
                return m_BonusNum5;
            }
            protected set
            {
                m_BonusNum5 = value;
            }
        }
        
        public ActivityYMChargeTaskConfig()
        {
			// Fixed to true in the constructor, before any column is read.
			m_HasBonus = true;
        }
        
        /// <summary>
        /// Trace: the first call with m_Initialized false runs InitializeGeneratedFields and
        /// returns base.Initialize()'s result. When the flag is already true, it returns false
        /// immediately. Only base code changes the flag.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            // The subclass fields are filled first, so base.Initialize() can already read them
            // through the overridden properties.
            InitializeGeneratedFields();
            return base.Initialize();
        }
        /// <summary>
        /// NoInlining and NoOptimization keep this as a separate method that the JIT does not
        /// optimize. The assignments go through the protected setters, which do not call
        /// Initialize, so there is no recursion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining |System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]        private void InitializeGeneratedFields()
        {
            // Each key string must equal its column name in the table. Renaming a column without
            // updating its key here leaves the property unmapped to it.
            Group = QueryInt("Group");
            No = QueryInt("No");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            Name = QueryString("Name");
            Desc = QueryString("Desc");
            BonusId1 = QueryInt("BonusId1");
            BonusNum1 = QueryInt("BonusNum1");
            BonusId2 = QueryInt("BonusId2");
            BonusNum2 = QueryInt("BonusNum2");
            BonusId3 = QueryInt("BonusId3");
            BonusNum3 = QueryInt("BonusNum3");
            BonusId4 = QueryInt("BonusId4");
            BonusNum4 = QueryInt("BonusNum4");
            BonusId5 = QueryInt("BonusId5");
            BonusNum5 = QueryInt("BonusNum5");
            
        }
	}
}
