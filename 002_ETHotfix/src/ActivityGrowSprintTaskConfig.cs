/*
 * Holds one row of the grow sprint task table: Group, No, TaskId, TaskArg and Cond, plus four
 * BonusId/BonusNum pairs, the most bonus slots of the task rows here. Every getter calls
 * Initialize. On its first pass, Initialize reads all thirteen columns by name with QueryInt,
 * stores the five inherited values through their setters and the eight bonus values into their
 * fields, and then calls the base Initialize. None of these stores calls Initialize, so the fill
 * runs once per pass without re-entering.
 */
namespace ETHotfix
{
    
    public class ActivityGrowSprintTaskConfig : ActivityTaskConfig
    {
        public override int Group
        {
            get
            {
                // The first read of any property loads every column, so later reads of other
                // properties cost only the early return in Initialize.
                this.Initialize();
                return this.m_Group;
            }
            protected set
            {
                this.m_Group = value;
            }
        }
        
        public override int No
        {
            get
            {
                this.Initialize();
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
                this.Initialize();
                return this.m_TaskId;
            }
            protected set
            {
                this.m_TaskId = value;
            }
        }
        
        /// <summary>
        /// TaskArg is read only by this task row among those here. It is filled from the column of
        /// the same name.
        /// </summary>
        public override int TaskArg
        {
            get
            {
                this.Initialize();
                return this.m_TaskArg;
            }
            protected set
            {
                this.m_TaskArg = value;
            }
        }
        
        public override int Cond
        {
            get
            {
                this.Initialize();
                return this.m_Cond;
            }
            protected set
            {
                this.m_Cond = value;
            }
        }
        
        /// <summary>
        /// This bonus property and the others below are new members, not overrides, so code holding
        /// an ActivityTaskConfig reference cannot see them.
        /// </summary>
        public int BonusId1
        {
            get
            {
                this.Initialize();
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
                this.Initialize();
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
                this.Initialize();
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
                this.Initialize();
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
                this.Initialize();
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
                this.Initialize();
                return this.m_BonusNum3;
            }
            protected set
            {
                this.m_BonusNum3 = value;
            }
        }
        
        public int BonusId4
        {
            get
            {
                this.Initialize();
                return this.m_BonusId4;
            }
            protected set
            {
                this.m_BonusId4 = value;
            }
        }
        
        public int BonusNum4
        {
            get
            {
                this.Initialize();
                return this.m_BonusNum4;
            }
            protected set
            {
                this.m_BonusNum4 = value;
            }
        }
        
        /// <summary>
        /// Each field keeps the int default of 0 until Initialize fills it. An unused bonus slot
        /// whose column reads as 0 cannot be told apart from an unloaded one.
        /// </summary>
        protected int m_Group;
        
        protected int m_No;
        
        protected int m_TaskId;
        
        protected int m_TaskArg;
        
        protected int m_Cond;
        
        protected int m_BonusId1;
        
        protected int m_BonusNum1;
        
        protected int m_BonusId2;
        
        protected int m_BonusNum2;
        
        protected int m_BonusId3;
        
        protected int m_BonusNum3;
        
        protected int m_BonusId4;
        
        protected int m_BonusNum4;
        
        public ActivityGrowSprintTaskConfig()
        {
            // Marks the row as carrying bonus columns, matching the four pairs it reads.
            this.m_HasBonus = true;
        }
        
        public override bool Initialize()
        {
            // Returns false and keeps the stored values once m_Initialized is true. This override
            // does not set the flag itself.
            if (this.m_Initialized)
            {
                return false;
            }
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// The JIT will neither inline nor optimize this method. Because the flag is still false
        /// while it runs, reading any getter here would call Initialize and re-enter it, so only
        /// setters and field writes belong here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.Group = this.QueryInt("Group");
            this.No = this.QueryInt("No");
            this.TaskId = this.QueryInt("TaskId");
            // TaskArg is set through its setter like the other inherited properties. The setter
            // only assigns, so it does not trigger loading.
            this.TaskArg = this.QueryInt("TaskArg");
            this.Cond = this.QueryInt("Cond");
            // The bonus fields are written directly, which has the same effect as their protected
            // setters.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
            this.m_BonusId4 = this.QueryInt("BonusId4");
            this.m_BonusNum4 = this.QueryInt("BonusNum4");
        }
    }
}
