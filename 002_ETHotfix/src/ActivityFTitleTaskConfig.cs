/*
 * Holds one row of the FTitle task table: Group, No, TaskId and Cond, plus three BonusId/BonusNum
 * pairs, loaded on first access. Every getter calls Initialize. That call does nothing once
 * m_Initialized is true; otherwise it reads each column by name through QueryInt and then defers
 * to the base Initialize. The inherited properties go through their setters and the bonus pairs go
 * straight to their fields. Neither path calls Initialize, so the load cannot loop back into
 * itself.
 */
namespace ETHotfix
{
    
    public class ActivityFTitleTaskConfig : ActivityTaskConfig
    {
        public override int Group
        {
            get
            {
                // Loading on read means a freshly constructed row needs no separate setup call
                // before its properties are used.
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
        /// TaskId is present in this task row but not in the FTitle Stask row, which reads only
        /// Group, No and Cond besides its bonuses.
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
        /// These bonus properties are not overrides, so code holding only the ActivityTaskConfig
        /// base type cannot see them.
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
        
        /// <summary>
        /// Until the first Initialize pass, every field here holds 0; that includes any bonus slot
        /// whose column QueryInt has not yet read.
        /// </summary>
        protected int m_Group;
        
        protected int m_No;
        
        protected int m_TaskId;
        
        protected int m_Cond;
        
        protected int m_BonusId1;
        
        protected int m_BonusNum1;
        
        protected int m_BonusId2;
        
        protected int m_BonusNum2;
        
        protected int m_BonusId3;
        
        protected int m_BonusNum3;
        
        public ActivityFTitleTaskConfig()
        {
            // Flags the row as having bonus columns. The FTitle activity row leaves the same flag
            // false.
            this.m_HasBonus = true;
        }
        
        public override bool Initialize()
        {
            // A second call returns false and keeps the values already loaded. This override does
            // not set m_Initialized itself.
            if (this.m_Initialized)
            {
                return false;
            }
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// The JIT may neither inline nor optimize this method. Only setters and direct field
        /// writes belong here, because a getter would call Initialize while m_Initialized is still
        /// false and start this method again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.Group = this.QueryInt("Group");
            this.No = this.QueryInt("No");
            this.TaskId = this.QueryInt("TaskId");
            this.Cond = this.QueryInt("Cond");
            // The bonus values are stored straight into their fields, skipping the protected
            // setters, which would only assign the same value.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
        }
    }
}
