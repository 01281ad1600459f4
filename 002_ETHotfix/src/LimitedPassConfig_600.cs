/*
 * Holds one row of a ThemeConfig subtype. Loops, No, Cond and Effect override ThemeConfig members,
 * and three BonusIdN/BonusNumN pairs hold the rewards. All values load lazily: the first getter
 * call runs Initialize, which reads the ten keys and then calls base.Initialize. Since these
 * members are overrides, code typed against ThemeConfig also triggers this loading.
 */
namespace ETHotfix{
    public class LimitedPassConfig_600: ThemeConfig
    {
        protected int m_Loops;
        /// <summary>
        /// Loops, No and Cond override base members. Their setters only store the value and do not
        /// call Initialize, so the loader can assign through them without re-entering it.
        /// </summary>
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
                // For example, reading No through a ThemeConfig variable dispatches here, loads
                // all ten columns and then returns m_No.
                return m_No;
            }
            protected set
            {
               	m_No = value;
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

        protected int m_BonusId1;
        /// <summary>
        /// The bonus pairs are ordinary properties, so only a LimitedPassConfig_600 reference
        /// reaches their getters.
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

        protected int m_BonusId2;
        public int BonusId2
        {
            get
            {
                Initialize();
                return m_BonusId2;
            }
            protected set
            {
               	m_BonusId2 = value;
            }
        
        }

        protected int m_BonusNum2;
        public int BonusNum2
        {
            get
            {
                Initialize();
                return m_BonusNum2;
            }
            protected set
            {
               	m_BonusNum2 = value;
            }
        
        }

        protected int m_BonusId3;
        public int BonusId3
        {
            get
            {
                Initialize();
                return m_BonusId3;
            }
            protected set
            {
               	m_BonusId3 = value;
            }
        
        }

        protected int m_BonusNum3;
        public int BonusNum3
        {
            get
            {
                Initialize();
                return m_BonusNum3;
            }
            protected set
            {
               	m_BonusNum3 = value;
            }
        
        }

        protected bool m_Effect;
        /// <summary>
        /// Effect is a bool override read with QueryBoolean; it comes last in the loader, after the
        /// bonus pairs.
        /// </summary>
        public override bool Effect
        {
            get
            {
                Initialize();
                return m_Effect;
            }
            protected set
            {
               	m_Effect = value;
            }
        
        }

        /// <summary>
        /// Sets the inherited m_HasBonus flag to true for this row type.
        /// </summary>
        public LimitedPassConfig_600()
        {
            m_HasBonus = true;

        }

        /// <summary>
        /// Returns false with no work when m_Initialized is already set. Otherwise it loads every
        /// value and returns the result of base.Initialize.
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
        /// Override members go through their setters, with Effect set via this.Effect, while the
        /// six bonus values are written to their fields. Either way, each value lands in the same
        /// backing field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
           
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Cond = QueryInt("Cond");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
            this.Effect = QueryBoolean("Effect");
        }
    }
}
