/*
 * Holds one shop row of a ThemeConfig subtype. It has nine ThemeConfig overrides (Loops, No,
 * Group, Reset, Cond, Cond2, Icon, CostItems and CostNums) plus a single BonusId1/BonusNum1 pair.
 * Any getter calls Initialize, which on first use reads all eleven keys and then calls the base
 * initialization.
 */
namespace ETHotfix{
    public class LimitedPassShopConfig_600: ThemeConfig
    {
        protected int m_Loops;
        public override int Loops
        {
            get
            {
                Initialize();
                return m_Loops;
            }
            protected set
            {
               	m_Loops = value;
            }
        
        }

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

        protected int m_Group;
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

        protected int m_Reset;
        /// <summary>
        /// For example, reading Reset on a fresh row runs the full eleven-key load before returning
        /// m_Reset.
        /// </summary>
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

        protected int m_Cond2;
        public override int Cond2
        {
            get
            {
                Initialize();
                return m_Cond2;
            }
            protected set
            {
               	m_Cond2 = value;
            }
        
        }

        protected string m_Icon;
        /// <summary>
        /// Icon is read with QueryString; what an empty or missing entry yields depends on
        /// QueryString.
        /// </summary>
        public override string Icon
        {
            get
            {
                Initialize();
                return m_Icon;
            }
            protected set
            {
               	m_Icon = value;
            }
        
        }

        protected int[] m_CostItems;
        /// <summary>
        /// CostItems and CostNums are separate int arrays from QueryIntArrayS. The getter returns
        /// the stored array itself, so a caller's element writes persist on this row.
        /// </summary>
        public override int[] CostItems
        {
            get
            {
                Initialize();
                return m_CostItems;
            }
            protected set
            {
               	m_CostItems = value;
            }
        
        }

        protected int[] m_CostNums;
        public override int[] CostNums
        {
            get
            {
                Initialize();
                return m_CostNums;
            }
            protected set
            {
               	m_CostNums = value;
            }
        
        }

        protected int m_BonusId1;
        /// <summary>
        /// The single bonus pair is an ordinary property, and the loader assigns it to its field
        /// directly.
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
        /// Sets the inherited m_HasBonus flag to true for this type.
        /// </summary>
        public LimitedPassShopConfig_600()
        {
            m_HasBonus = true;

        }

        /// <summary>
        /// Stops with false when m_Initialized is set. This override leaves setting that flag to
        /// the base step, so until then each getter call reloads all eleven values.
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
        /// Nine values pass through override setters, which only store them, and the last two go
        /// straight to fields. The JIT is told not to inline or optimize this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
           
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Group = QueryInt("Group");
            Reset = QueryInt("Reset");
            Cond = QueryInt("Cond");
            Cond2 = QueryInt("Cond2");
            Icon = QueryString("Icon");
            CostItems = QueryIntArrayS("CostItems");
            CostNums = QueryIntArrayS("CostNums");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
        }
    }
}
