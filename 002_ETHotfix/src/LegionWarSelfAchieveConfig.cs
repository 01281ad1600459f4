/*
 * Describes one row with a Times count and three bonus id/amount pairs, all int. Values stay
 * unread until a getter is touched. That getter calls Initialize, which pulls all seven keys with
 * QueryInt before handing over to the base IConfig initialization. The constructor turns on
 * m_HasBonus, since this row type exposes bonus pairs.
 */
namespace ETHotfix{
    public class LegionWarSelfAchieveConfig: ETModel.IConfig
    {
        protected int m_Times;
        public int Times
        {
            get
            {
                Initialize();
                return m_Times;
            }
            protected set
            {
               	m_Times = value;
            }
        
        }

        /// <summary>
        /// The three BonusIdN/BonusNumN pairs are read under keys with the same suffix. Adding a
        /// pair means a new field, a new property and a QueryInt line with the matching key.
        /// </summary>
        protected int m_BonusId1;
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

        /// <summary>
        /// m_HasBonus is inherited; it is set to true here, while the MopUp row sets it to false.
        /// </summary>
        public LegionWarSelfAchieveConfig()
        {
            m_HasBonus = true;

        }

        /// <summary>
        /// Guarded by m_Initialized: a second call returns false and leaves the fields as they are.
        /// Fields are filled before base.Initialize runs, so the base step sees them already
        /// populated.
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
        /// NoInlining and NoOptimization stop the JIT from inlining or optimizing this loader.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
           
            m_Times = QueryInt("Times");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
        }
    }
}
