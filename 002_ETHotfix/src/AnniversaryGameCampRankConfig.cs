/*
 * Loads Theme/AnniversaryGameCampRankConfig rows as AnniversaryGameCampRankConfig objects. Each
 * row holds a group, Max and Min bounds, and five bonus id/count pairs. The category derives from
 * RankGroupBonusConfigCategory, while the row derives from RankBonusConfig. The category publishes
 * itself through Instance after base.EndInit. Row values load lazily: any getter calls Initialize,
 * which queries the thirteen columns by name into backing fields the first time and then calls
 * base.Initialize.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// This category uses a different Config bit mask from the categories in the other files shown
    /// here, apart from AnniversaryGameRankConfigCategory, which uses the same one.
    /// </summary>
    [Config(1<<9 | 1<<30)]
    public class AnniversaryGameCampRankConfigCategory : RankGroupBonusConfigCategory
    {
        /// <summary>
        /// Assigned at the end of EndInit. It is null before that, and a later category object
        /// replaces it.
        /// </summary>
        public static AnniversaryGameCampRankConfigCategory Instance;
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }

        public override System.Type ConfigType
        {
            // The base category builds rows of this type for the file in ConfigFile, so the two
            // must be kept in step.
            get { return typeof(AnniversaryGameCampRankConfig); }
        }

        public override string ConfigFile
        {
            // The table path sits under the Theme folder, and its columns must carry every key
            // queried below.
            get { return "Theme/AnniversaryGameCampRankConfig"; }
        }
    }

    public class AnniversaryGameCampRankConfig : RankBonusConfig
	{
        /// <summary>
        /// Backing fields. They hold 0 until the query pass writes them.
        /// </summary>
        protected int m_Group;
        protected int m_Max;
        protected int m_Min;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        protected int m_BonusId4;
        protected int m_BonusNum4;
        protected int m_BonusId5;
        protected int m_BonusNum5;
    
        /// <summary>
        /// Group, Max and Min override base members, so base-typed code reads these loaded values.
        /// </summary>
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
        /// <summary>
        /// Max and Min are read as two separate ints. Nothing in this class checks that Min is not
        /// greater than Max.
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
        /// Five bonus id/count pairs follow. Each id and each count is its own column, so a row can
        /// load an id with a count of 0.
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
        
        public AnniversaryGameCampRankConfig()
        {
			// Set before loading, because the row carries bonus pairs.
			m_HasBonus = true;
        }
        
        /// <summary>
        /// Trace: with m_Initialized false, it fills the fields and returns base.Initialize()'s
        /// result. With the flag true, it returns false and changes nothing. This class never sets
        /// the flag itself.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            // The subclass columns load before base.Initialize(), so base code there can read
            // Group, Max and Min through the overrides.
            InitializeGeneratedFields();
            return base.Initialize();
        }
        /// <summary>
        /// The JIT neither inlines nor optimizes this method. The protected setters write fields
        /// directly, so the assignments cannot recurse into Initialize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining |System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]        private void InitializeGeneratedFields()
        {
            Group = QueryInt("Group");
            Max = QueryInt("Max");
            Min = QueryInt("Min");
            BonusId1 = QueryInt("BonusId1");
            BonusNum1 = QueryInt("BonusNum1");
            BonusId2 = QueryInt("BonusId2");
            BonusNum2 = QueryInt("BonusNum2");
            BonusId3 = QueryInt("BonusId3");
            BonusNum3 = QueryInt("BonusNum3");
            BonusId4 = QueryInt("BonusId4");
            BonusNum4 = QueryInt("BonusNum4");
            BonusId5 = QueryInt("BonusId5");
            BonusNum5 = QueryInt("BonusNum5");
            
        }
	}
}
