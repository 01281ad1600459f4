/*
 * Loads AreaGodFallChildRankConfig rows as AreaGodFallChildRankConfig objects. Each row holds Max
 * and Min bounds and three bonus id/count pairs, with no group column. The category derives from
 * RankBonusConfigCategory and publishes itself through Instance after base.EndInit. Every getter
 * calls Initialize, which copies the eight columns by name into backing fields the first time and
 * then calls base.Initialize.
 */
using ETModel;

namespace ETHotfix
{
    [Config(1<<8 | 1<<30 | 1<<31)]
    public class AreaGodFallChildRankConfigCategory : RankBonusConfigCategory
    {
        /// <summary>
        /// Null until EndInit has run, and replaced by any later category that finishes EndInit.
        /// </summary>
        public static AreaGodFallChildRankConfigCategory Instance;
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;

        }

        public override System.Type ConfigType
        {
            get { return typeof(AreaGodFallChildRankConfig); }
        }

        public override string ConfigFile
        {
            // Unlike the other tables shown here, this path has no folder prefix. Its columns must
            // match the eight keys queried below.
            get { return "AreaGodFallChildRankConfig"; }
        }
    }

    public class AreaGodFallChildRankConfig : RankBonusConfig
	{
        /// <summary>
        /// The fields hold 0 until the first getter call loads them.
        /// </summary>
        protected int m_Max;
        protected int m_Min;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
    
        /// <summary>
        /// Max and Min override base members and are read as separate ints. Nothing in this class
        /// checks that Min is not greater than Max.
        /// </summary>
        public override int Max
        {
            get
            {
                Initialize();
                return m_Max;
            }
            protected set
            {
                m_Max = value;
            }
        }
        public override int Min
        {
            get
            {
                Initialize();
                return m_Min;
            }
            protected set
            {
                m_Min = value;
            }
        }
        /// <summary>
        /// Three bonus pairs, BonusId1/BonusNum1 to BonusId3/BonusNum3, declared only on this row
        /// type. Each value is queried independently.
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
        
        public AreaGodFallChildRankConfig()
        {
			// Set before any column is queried.
			m_HasBonus = true;
        }
        
        /// <summary>
        /// Returns false once m_Initialized is true. Otherwise the eight columns load before
        /// base.Initialize() runs, and its result is returned.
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
        /// The JIT will neither inline nor optimize this method. The key strings must equal the
        /// table's column names, and renaming a column requires changing its key here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining |System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]        private void InitializeGeneratedFields()
        {
            Max = QueryInt("Max");
            Min = QueryInt("Min");
            BonusId1 = QueryInt("BonusId1");
            BonusNum1 = QueryInt("BonusNum1");
            BonusId2 = QueryInt("BonusId2");
            BonusNum2 = QueryInt("BonusNum2");
            BonusId3 = QueryInt("BonusId3");
            BonusNum3 = QueryInt("BonusNum3");
            
        }
	}
}
