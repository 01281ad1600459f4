/*
 * Loads Theme/AnniversaryGameRankConfig rows as AnniversaryGameRankConfig objects. Each row has a
 * group, Max and Min bounds, and five bonus id/count pairs. The structure matches
 * AnniversaryGameCampRankConfig, but this is a separate table with its own static Instance. A
 * category derived from RankGroupBonusConfigCategory builds the rows, and every getter triggers a
 * one-pass keyed load before base initialization.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Same Config bit mask as AnniversaryGameCampRankConfigCategory, and different from the
    /// remaining categories in the files shown here.
    /// </summary>
    [Config(1<<9 | 1<<30)]
    public class AnniversaryGameRankConfigCategory : RankGroupBonusConfigCategory
    {
        /// <summary>
        /// Independent of AnniversaryGameCampRankConfigCategory.Instance. It is null until this
        /// category's EndInit has run, and the last category to finish wins.
        /// </summary>
        public static AnniversaryGameRankConfigCategory Instance;
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }

        public override System.Type ConfigType
        {
            get { return typeof(AnniversaryGameRankConfig); }
        }

        public override string ConfigFile
        {
            // Theme-folder table. Its columns must match the thirteen keys queried in
            // InitializeGeneratedFields.
            get { return "Theme/AnniversaryGameRankConfig"; }
        }
    }

    public class AnniversaryGameRankConfig : RankBonusConfig
	{
        /// <summary>
        /// The fields stay at 0 until the first getter call triggers loading.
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
        /// Group, Max and Min are overrides. The bonus pairs below are members of this row type
        /// itself.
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
        /// Max and Min come from separate columns. No ordering between them is enforced in this
        /// class.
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
        /// Bonus slots run from BonusId1/BonusNum1 to BonusId5/BonusNum5. Each value is queried
        /// independently, so a slot is not treated as a single unit.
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
        
        public AnniversaryGameRankConfig()
        {
			// Set before any column is read.
			m_HasBonus = true;
        }
        
        /// <summary>
        /// Returns false when m_Initialized is already true. Otherwise it loads the columns and
        /// returns base.Initialize()'s result, so repeated calls before the flag is set repeat the
        /// query pass.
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
        /// Marked not to be inlined or optimized by the JIT. Each key must equal its column name,
        /// so renaming a column means changing its key here.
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
