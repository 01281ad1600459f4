/*
 * Describes one level reward row. Chapter and Level are plain ints, Gold, Diamond and UnitExp are
 * flat amounts, and five BonusTypeN/BonusNumN/BonusIdN triples list item rewards. Every getter
 * triggers Initialize. On first use it reads all twenty keys in one pass, parsing the five types
 * with QueryEnum<ETModel.ItemType> and the rest with QueryInt, and then calls base.Initialize. The
 * constructor sets m_HasBonus to true.
 */
namespace ETHotfix{
    public class LevelBonusConfig: ETModel.IConfig
    {
        protected int m_Chapter;
        /// <summary>
        /// Chapter is loaded together with every other column, so its first read costs the whole
        /// twenty-key pass. Later reads return the cached field once m_Initialized is set.
        /// </summary>
        public int Chapter
        {
            get
            {
                Initialize();
                return m_Chapter;
            }
            protected set
            {
               	m_Chapter = value;
            }
        
        }

        protected int m_Level;
        public int Level
        {
            get
            {
                Initialize();
                // For example, reading Level on a new row runs Initialize, which queries Chapter
                // through BonusId5 and then returns m_Level.
                return m_Level;
            }
            protected set
            {
               	m_Level = value;
            }
        
        }

        protected int m_Gold;
        /// <summary>
        /// Gold, Diamond and UnitExp are separate flat amounts, read as ints apart from the five
        /// item triples.
        /// </summary>
        public int Gold
        {
            get
            {
                Initialize();
                return m_Gold;
            }
            protected set
            {
               	m_Gold = value;
            }
        
        }

        protected int m_Diamond;
        public int Diamond
        {
            get
            {
                Initialize();
                return m_Diamond;
            }
            protected set
            {
               	m_Diamond = value;
            }
        
        }

        protected int m_UnitExp;
        public int UnitExp
        {
            get
            {
                Initialize();
                return m_UnitExp;
            }
            protected set
            {
               	m_UnitExp = value;
            }
        
        }

        protected ETModel.ItemType m_BonusType1;
        /// <summary>
        /// BonusType1 comes from QueryEnum, so the stored value is an ETModel.ItemType member
        /// rather than a raw int. Triples here are ordered type, amount, id, unlike the id-first
        /// pairs in the LegionWar and LimitedPass rows.
        /// </summary>
        public ETModel.ItemType BonusType1
        {
            get
            {
                Initialize();
                return m_BonusType1;
            }
            protected set
            {
               	m_BonusType1 = value;
            }
        
        }

        protected int m_BonusNum1;
        /// <summary>
        /// BonusNum1 and BonusId1 go with BonusType1; all three share the suffix 1 in both their
        /// property and key names.
        /// </summary>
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

        protected ETModel.ItemType m_BonusType2;
        /// <summary>
        /// Triples 2 through 5 repeat the first one's layout exactly, and each adds three more keys
        /// to the single load pass.
        /// </summary>
        public ETModel.ItemType BonusType2
        {
            get
            {
                Initialize();
                return m_BonusType2;
            }
            protected set
            {
               	m_BonusType2 = value;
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

        protected ETModel.ItemType m_BonusType3;
        public ETModel.ItemType BonusType3
        {
            get
            {
                Initialize();
                return m_BonusType3;
            }
            protected set
            {
               	m_BonusType3 = value;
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

        protected ETModel.ItemType m_BonusType4;
        public ETModel.ItemType BonusType4
        {
            get
            {
                Initialize();
                return m_BonusType4;
            }
            protected set
            {
               	m_BonusType4 = value;
            }
        
        }

        protected int m_BonusNum4;
        public int BonusNum4
        {
            get
            {
                Initialize();
                return m_BonusNum4;
            }
            protected set
            {
               	m_BonusNum4 = value;
            }
        
        }

        protected int m_BonusId4;
        public int BonusId4
        {
            get
            {
                Initialize();
                return m_BonusId4;
            }
            protected set
            {
               	m_BonusId4 = value;
            }
        
        }

        protected ETModel.ItemType m_BonusType5;
        /// <summary>
        /// Five triples of three keys make fifteen queries; with the five flat columns that gives
        /// the twenty reads in InitializeGeneratedFields.
        /// </summary>
        public ETModel.ItemType BonusType5
        {
            get
            {
                Initialize();
                return m_BonusType5;
            }
            protected set
            {
               	m_BonusType5 = value;
            }
        
        }

        protected int m_BonusNum5;
        public int BonusNum5
        {
            get
            {
                Initialize();
                return m_BonusNum5;
            }
            protected set
            {
               	m_BonusNum5 = value;
            }
        
        }

        protected int m_BonusId5;
        public int BonusId5
        {
            get
            {
                Initialize();
                return m_BonusId5;
            }
            protected set
            {
               	m_BonusId5 = value;
            }
        
        }

        /// <summary>
        /// m_HasBonus is an inherited field, set true here for a row type that carries five reward
        /// triples.
        /// </summary>
        public LevelBonusConfig()
        {
            m_HasBonus = true;

        }

        /// <summary>
        /// On the first call with m_Initialized unset, it loads the fields and returns the base
        /// result. Once the flag is set, it returns false without touching the fields. This method
        /// does not set the flag itself.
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
        /// Fills all twenty backing fields directly without going through the protected setters;
        /// the JIT is told not to inline or optimize it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
           
            m_Chapter = QueryInt("Chapter");
            m_Level = QueryInt("Level");
            m_Gold = QueryInt("Gold");
            m_Diamond = QueryInt("Diamond");
            m_UnitExp = QueryInt("UnitExp");
            // Each BonusTypeN goes through QueryEnum<ETModel.ItemType>; how an unknown or empty
            // entry maps to an enum value is decided by QueryEnum.
            m_BonusType1 = QueryEnum<ETModel.ItemType>("BonusType1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusType2 = QueryEnum<ETModel.ItemType>("BonusType2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusType3 = QueryEnum<ETModel.ItemType>("BonusType3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusType4 = QueryEnum<ETModel.ItemType>("BonusType4");
            m_BonusNum4 = QueryInt("BonusNum4");
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusType5 = QueryEnum<ETModel.ItemType>("BonusType5");
            m_BonusNum5 = QueryInt("BonusNum5");
            // BonusId5 is read last. Adding a sixth triple means three new fields, three
            // properties and three queries after this line.
            m_BonusId5 = QueryInt("BonusId5");
        }
    }
}
