/*
 * Holds one row of a task-style activity table: Group, No and Cond, plus the BonusId1/BonusNum1
 * and BonusId2/BonusNum2 pairs. Each getter calls Initialize, which on its first pass reads the
 * columns by name and then calls the base Initialize. The inherited properties are filled through
 * their setters, while the bonus pairs are written straight to their fields. Neither route calls
 * Initialize, so loading never re-enters itself.
 */
namespace ETHotfix
{
    
    public class ActivityFTitleStaskConfig : ActivityTaskConfig
    {
        public override int Group
        {
            get
            {
                // The read is lazy: the first access to any property loads every column of the
                // row, not just this one.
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
        /// The bonus properties are declared without override, so they can be reached only through
        /// this type, not through an ActivityTaskConfig reference.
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
        
        protected int m_Cond;
        
        protected int m_BonusId1;
        
        protected int m_BonusNum1;
        
        protected int m_BonusId2;
        
        protected int m_BonusNum2;
        
        public ActivityFTitleStaskConfig()
        {
            // Marks this row type as carrying bonus columns, which matches the BonusId/BonusNum
            // reads below. The FTitle activity row sets the flag to false.
            this.m_HasBonus = true;
        }
        
        public override bool Initialize()
        {
            // An already-loaded row returns false without touching its fields. The flag is not set
            // in this override.
            if (this.m_Initialized)
            {
                return false;
            }
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// Keeps the JIT from inlining or optimizing this method. Reading any getter here would
        /// call Initialize again before m_Initialized changes and recurse.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.Group = this.QueryInt("Group");
            this.No = this.QueryInt("No");
            this.Cond = this.QueryInt("Cond");
            // Writing the bonus fields directly has the same effect as using their protected
            // setters, which only assign.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
        }
    }
}
