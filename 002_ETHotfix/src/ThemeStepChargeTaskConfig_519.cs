/*
 * Holds one row of a theme step-charge task table with up to three bonus id/count pairs, loading
 * its columns lazily. Each getter calls Initialize first. While m_Initialized is false, Initialize
 * runs InitializeGeneratedFields, which copies all eleven columns into the backing fields through
 * QueryInt and QueryString, and then returns whatever base.Initialize returns. The protected
 * setters only write a field and never start a load.
 */
using ETModel;

namespace ETHotfix
{
    public class ThemeStepChargeTaskConfig_519 : ThemeTaskConfig
    {
        protected int m_Group;
        public override int Group
        { 
            get {
                // The first access to any property loads the whole row, not just Group. The bool
                // result is discarded because the getter only needs the side effect.
                Initialize();
                return m_Group;
            }
            protected set {
                m_Group = value;
            }
        }
        protected int m_No;
        public override int No
        { 
            get {
                Initialize();
                return m_No;
            }
            protected set {
                m_No = value;
            }
        }
        protected int m_Cond;
        public override int Cond
        { 
            get {
                Initialize();
                return m_Cond;
            }
            protected set {
                m_Cond = value;
            }
        }
        protected string m_Desc;
        public override string Desc
        { 
            get {
                Initialize();
                return m_Desc;
            }
            protected set {
                m_Desc = value;
            }
        }
        protected string m_Worth;
        public override string Worth
        { 
            get {
                Initialize();
                return m_Worth;
            }
            protected set {
                m_Worth = value;
            }
        }
    protected int m_BonusId1;
    /// <summary>
    /// Declared here without override, so a call made through a ThemeTaskConfig reference never
    /// reaches this getter; read it through the concrete type.
    /// </summary>
    public int BonusId1
    { 
        get {
            Initialize();
            return m_BonusId1;
        }
        protected set {
            m_BonusId1 = value;
        }
    }
    protected int m_BonusNum1;
    public int BonusNum1
    { 
        get {
            Initialize();
            return m_BonusNum1;
        }
        protected set {
            m_BonusNum1 = value;
        }
    }
    protected int m_BonusId2;
    public int BonusId2
    { 
        get {
            Initialize();
            return m_BonusId2;
        }
        protected set {
            m_BonusId2 = value;
        }
    }
    protected int m_BonusNum2;
    public int BonusNum2
    { 
        get {
            Initialize();
            return m_BonusNum2;
        }
        protected set {
            m_BonusNum2 = value;
        }
    }
    protected int m_BonusId3;
    public int BonusId3
    { 
        get {
            Initialize();
            return m_BonusId3;
        }
        protected set {
            m_BonusId3 = value;
        }
    }
    protected int m_BonusNum3;
    public int BonusNum3
    { 
        get {
            Initialize();
            return m_BonusNum3;
        }
        protected set {
            m_BonusNum3 = value;
        }
    }
        public ThemeStepChargeTaskConfig_519()
        {
            // Set in the constructor, so the inherited flag is already true before any column is
            // queried.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // On the first getter call the flag is false, so loading goes ahead. On a later call
            // with the flag true, this returns false at once and the getter returns the field as
            // stored. This class only reads the flag.
            if (m_Initialized)
            {
                return false;
            }

            InitializeGeneratedFields();

            return base.Initialize();
        }
        /// <summary>
        /// NoInlining and NoOptimization make the JIT keep this as a separate, unoptimized method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Values are written through setters or straight into fields and never read back
            // through getters. Each getter calls Initialize, which would come back here for as
            // long as m_Initialized stays false.
            Group = QueryInt("Group");
            No = QueryInt("No");
            Cond = QueryInt("Cond");
            Desc = QueryString("Desc");
            Worth = QueryString("Worth");
        m_BonusId1 = QueryInt("BonusId1");
        m_BonusNum1 = QueryInt("BonusNum1");
        m_BonusId2 = QueryInt("BonusId2");
        m_BonusNum2 = QueryInt("BonusNum2");
        m_BonusId3 = QueryInt("BonusId3");
        m_BonusNum3 = QueryInt("BonusNum3");
        }
    }
}
