/*
 * Loads Theme/AnniversaryGameTaskConfig rows as AnniversaryGameTaskConfig objects. Each row holds
 * a group, a task id, a condition and three bonus id/count pairs. The category derives from
 * ThemeTaskConfigCategory, names the row type and the file, and publishes itself through Instance
 * after base.EndInit. Getters load the row lazily through Initialize, which fills the nine fields
 * by column name and then defers to base.Initialize.
 */
using ETModel;

namespace ETHotfix
{
    [Config(1<<8 | 1<<30 | 1<<31)]
    public class AnniversaryGameTaskConfigCategory : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Null until EndInit finishes, and overwritten if another category of this type finishes
        /// later.
        /// </summary>
        public static AnniversaryGameTaskConfigCategory Instance;
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;

        }

        public override System.Type ConfigType
        {
            get { return typeof(AnniversaryGameTaskConfig); }
        }

        public override string ConfigFile
        {
            // The table is under the Theme folder. Its columns must include each queried key.
            get { return "Theme/AnniversaryGameTaskConfig"; }
        }
    }

    public class AnniversaryGameTaskConfig : ThemeTaskConfig
	{
        /// <summary>
        /// Backing fields. They keep the value 0 until the query pass runs.
        /// </summary>
        protected int m_Group;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
    
        /// <summary>
        /// Group, TaskId and Cond override base members, so base-typed task code sees the loaded
        /// values.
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
        /// Three bonus pairs follow, BonusId1/BonusNum1 to BonusId3/BonusNum3, declared only on
        /// this row type. Each half of a pair is read on its own.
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
        
        public AnniversaryGameTaskConfig()
        {
			// Set true at construction, before any column is read.
			m_HasBonus = true;
        }
        
        /// <summary>
        /// Trace: on the first call, with m_Initialized false, it queries the columns and returns
        /// base.Initialize()'s result. After the flag is true, it returns false without touching
        /// the fields.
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
        /// <summary>
        /// NoInlining and NoOptimization keep this as a separate method that the JIT does not
        /// optimize. The setters write fields directly, so the assignments do not call Initialize
        /// again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining |System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]        private void InitializeGeneratedFields()
        {
            Group = QueryInt("Group");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            BonusId1 = QueryInt("BonusId1");
            BonusNum1 = QueryInt("BonusNum1");
            BonusId2 = QueryInt("BonusId2");
            BonusNum2 = QueryInt("BonusNum2");
            BonusId3 = QueryInt("BonusId3");
            BonusNum3 = QueryInt("BonusNum3");
            
        }
	}
}
