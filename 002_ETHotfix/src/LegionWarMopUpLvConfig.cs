/*
 * Holds one row of four Fix64 combat values, Atk, Hp, Def and Res, that are read from the row's
 * source only on first access. Each getter calls Initialize, which fills every backing field
 * through QueryFix64 and then hands over to the base IConfig step. The constructor clears
 * m_HasBonus for this row type.
 */
namespace ETHotfix{
    public class LegionWarMopUpLvConfig: ETModel.IConfig
    {
        protected Fix64 m_Atk;
        /// <summary>
        /// Every getter runs Initialize first, so reading any one stat loads all four together.
        /// </summary>
        public Fix64 Atk
        {
            get
            {
                Initialize();
                return m_Atk;
            }
            protected set
            {
               	m_Atk = value;
            }
        
        }

        protected Fix64 m_Hp;
        public Fix64 Hp
        {
            get
            {
                Initialize();
                return m_Hp;
            }
            protected set
            {
               	m_Hp = value;
            }
        
        }

        protected Fix64 m_Def;
        public Fix64 Def
        {
            get
            {
                Initialize();
                return m_Def;
            }
            protected set
            {
               	m_Def = value;
            }
        
        }

        protected Fix64 m_Res;
        public Fix64 Res
        {
            get
            {
                Initialize();
                return m_Res;
            }
            protected set
            {
               	m_Res = value;
            }
        
        }

        public LegionWarMopUpLvConfig()
        {
            m_HasBonus = false;

        }

        /// <summary>
        /// Returns false without re-reading when m_Initialized is already set. This override never
        /// sets the flag itself, so it depends on the base call for that; until the flag is set,
        /// each getter call reloads all four values.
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
           
            m_Atk = QueryFix64("Atk");
            m_Hp = QueryFix64("Hp");
            m_Def = QueryFix64("Def");
            m_Res = QueryFix64("Res");
        }
    }
}
