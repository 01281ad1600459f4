/*
 * Holds one row of the FTower "Stask" task table: Group, No, Cond and two BonusId/BonusNum pairs.
 * Each getter calls Initialize, which on the first pass reads every column by name through
 * QueryInt and then calls the base Initialize. The inherited values are set through setters and
 * the bonus values through their fields. Neither route calls Initialize, so loading stays a single
 * pass.
 */
namespace ETHotfix
{
    
    public class ActivityFTowerStaskConfig : ActivityTaskConfig
    {
        public override int Group
        {
            get
            {
                // Because every getter calls Initialize first, the first property read loads the
                // whole row and later reads only return the stored field.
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
        /// Declared without override, so these bonus values are visible only through the concrete
        /// type, not through an ActivityTaskConfig reference.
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
        
        public ActivityFTowerStaskConfig()
        {
            // Tells the base class that this row has bonus columns, matching the two
            // BonusId/BonusNum pairs it reads.
            this.m_HasBonus = true;
        }
        
        public override bool Initialize()
        {
            // When the row is already marked as loaded, the method returns false and leaves the
            // fields alone. This override does not mark it.
            if (this.m_Initialized)
            {
                return false;
            }
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// NoInlining and NoOptimization stop the JIT from inlining or optimizing this method. A
        /// getter call here would re-enter Initialize before m_Initialized changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.Group = this.QueryInt("Group");
            this.No = this.QueryInt("No");
            this.Cond = this.QueryInt("Cond");
            // Storing to the fields directly matches what the protected setters would do, since
            // they only assign.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
        }
    }
}
