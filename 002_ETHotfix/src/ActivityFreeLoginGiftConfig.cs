/*
 * Holds one row of the free login gift activity table: No, Cond and two BonusId/BonusNum pairs.
 * Each getter calls Initialize, which on the first pass reads the columns by name through QueryInt
 * and then calls the base Initialize. No and Cond are set through their protected setters and the
 * bonus pairs are written to their fields. Neither path calls Initialize, so loading cannot loop.
 */
namespace ETHotfix
{
    
    public class ActivityFreeLoginGiftConfig : ActivityConfig
    {
        public override int No
        {
            get
            {
                // The first read of any property loads the whole row. Afterwards Initialize
                // returns false straight away.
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
        /// Not an override, so this bonus value is reachable only through
        /// ActivityFreeLoginGiftConfig, not through an ActivityConfig reference.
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
        
        protected int m_No;
        
        protected int m_Cond;
        
        protected int m_BonusId1;
        
        protected int m_BonusNum1;
        
        protected int m_BonusId2;
        
        protected int m_BonusNum2;
        
        public ActivityFreeLoginGiftConfig()
        {
            // Unlike the FTitle and FTower activity rows, this ActivityConfig row sets the bonus
            // flag to true.
            this.m_HasBonus = true;
        }
        
        public override bool Initialize()
        {
            // A loaded row returns false and keeps its values. This override does not set
            // m_Initialized.
            if (this.m_Initialized)
            {
                return false;
            }
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// The JIT may neither inline nor optimize this method. A getter read here would call
        /// Initialize before m_Initialized changes and re-enter this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.No = this.QueryInt("No");
            this.Cond = this.QueryInt("Cond");
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
        }
    }
}
