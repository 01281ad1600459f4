/*
 * Holds one row of the FTower task table: Group, No, TaskId and Cond, plus two BonusId/BonusNum
 * pairs, loaded lazily. Every getter calls Initialize. On its first pass, Initialize reads each
 * column by name with QueryInt, stores the inherited values through their setters and the bonus
 * values into their fields, and then calls the base Initialize. Neither storing path calls
 * Initialize, so the load never starts itself again.
 */
namespace ETHotfix
{
    
    public class ActivityFTowerTaskConfig : ActivityTaskConfig
    {
        public override int Group
        {
            get
            {
                // No separate setup call is needed: reading any property loads the full row the
                // first time.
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
        
        /// <summary>
        /// Unlike the FTitle task row, this row reads only two bonus pairs, so it has no BonusId3
        /// or BonusNum3.
        /// </summary>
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
        /// These are new members rather than overrides, so code holding the ActivityTaskConfig base
        /// type cannot reach them.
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
        
        protected int m_Group;
        
        protected int m_No;
        
        protected int m_TaskId;
        
        protected int m_Cond;
        
        protected int m_BonusId1;
        
        protected int m_BonusNum1;
        
        protected int m_BonusId2;
        
        protected int m_BonusNum2;
        
        public ActivityFTowerTaskConfig()
        {
            // Marks the row as carrying bonus columns, matching the BonusId/BonusNum reads.
            this.m_HasBonus = true;
        }
        
        public override bool Initialize()
        {
            // Returns false without re-reading once m_Initialized is true. Setting that flag is
            // left to the base class chain.
            if (this.m_Initialized)
            {
                return false;
            }
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// Kept out of inlining and optimization by the JIT. Only setters and field writes may be
        /// used here, because any getter would call Initialize again and recurse while the flag is
        /// still false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.Group = this.QueryInt("Group");
            this.No = this.QueryInt("No");
            this.TaskId = this.QueryInt("TaskId");
            this.Cond = this.QueryInt("Cond");
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
        }
    }
}
