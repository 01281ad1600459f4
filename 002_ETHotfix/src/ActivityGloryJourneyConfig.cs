/*
 * Holds one row of the glory journey activity table: Loops, No and Cond, plus three
 * BonusId/BonusNum pairs, filled on first access. Every getter calls Initialize. If the row is not
 * yet marked as loaded, Initialize reads each column by name with QueryInt, assigns the inherited
 * values through their setters and the bonus pairs to their fields, and then calls the base
 * Initialize. The setters only assign, so the load never triggers itself again.
 */
namespace ETHotfix
{
    
    public class ActivityGloryJourneyConfig : ActivityConfig
    {
        public override int Loops
        {
            get
            {
                // Calling Initialize here makes the property usable right after construction.
                // Repeat calls only return the stored value.
                this.Initialize();
                return this.m_Loops;
            }
            protected set
            {
                this.m_Loops = value;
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
        /// Declared without override, so this bonus value can be reached only through
        /// ActivityGloryJourneyConfig, not through the ActivityConfig base type.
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
        /// All of these fields hold 0 until the first Initialize pass. A bonus slot whose column
        /// reads as 0 looks the same as one that was never loaded.
        /// </summary>
        protected int m_Loops;
        
        protected int m_No;
        
        protected int m_Cond;
        
        protected int m_BonusId1;
        
        protected int m_BonusNum1;
        
        protected int m_BonusId2;
        
        protected int m_BonusNum2;
        
        protected int m_BonusId3;
        
        protected int m_BonusNum3;
        
        public ActivityGloryJourneyConfig()
        {
            // Flags the row as having bonus columns, matching the three pairs read below.
            this.m_HasBonus = true;
        }
        
        public override bool Initialize()
        {
            // Once m_Initialized is true, the method returns false and reads nothing. The flag is
            // set elsewhere, not in this override.
            if (this.m_Initialized)
            {
                return false;
            }
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// NoInlining and NoOptimization keep this method separate and unoptimized. Reading a
        /// getter here would re-enter Initialize while the flag is still false, so only setters and
        /// field writes are used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.Loops = this.QueryInt("Loops");
            this.No = this.QueryInt("No");
            this.Cond = this.QueryInt("Cond");
            // The bonus pairs go straight into their fields, with the same result as the protected
            // setters, which only assign.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
        }
    }
}
