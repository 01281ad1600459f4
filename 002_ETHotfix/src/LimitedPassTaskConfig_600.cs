/*
 * Holds one task row of a ThemeTaskConfig subtype. No, TaskId, Cond, TaskArg and Reset override
 * base members, and one BonusId1/BonusNum1 pair follows. Values are read lazily: the first getter
 * call runs Initialize, which loads all seven keys with QueryInt and then calls base.Initialize.
 */
namespace ETHotfix{
    public class LimitedPassTaskConfig_600: ThemeTaskConfig
    {
        protected int m_No;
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

        protected int m_TaskId;
        /// <summary>
        /// TaskId and TaskArg are overrides, so code holding a ThemeTaskConfig reference gets these
        /// lazily loaded values.
        /// </summary>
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
               	m_Cond = value;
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
               	m_TaskArg = value;
            }
        
        }

        protected int m_Reset;
        public override int Reset
        {
            get
            {
                Initialize();
                return m_Reset;
            }
            protected set
            {
               	m_Reset = value;
            }
        
        }

        protected int m_BonusId1;
        /// <summary>
        /// The bonus pair is not an override, and the loader writes it straight to its field.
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
               	m_BonusNum1 = value;
            }
        
        }

        /// <summary>
        /// Sets the inherited m_HasBonus flag to true.
        /// </summary>
        public LimitedPassTaskConfig_600()
        {
            m_HasBonus = true;

        }

        /// <summary>
        /// Returns false with no reload once m_Initialized is set. Otherwise the fields are filled
        /// before base.Initialize runs, and its result is returned.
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
        /// The five override values go through their setters, which only store the value, so the
        /// loader never re-enters Initialize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
           
            No = QueryInt("No");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            TaskArg = QueryInt("TaskArg");
            Reset = QueryInt("Reset");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
        }
    }
}
