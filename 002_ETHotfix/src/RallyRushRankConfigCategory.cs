/*
 * Defines the rank-bonus table read from "Theme/RallyRushRankConfig" and its row type. A row holds
 * a group, Max and Min bounds and five bonus id/count pairs. The category derives from
 * RankGroupBonusConfigCategory and exposes itself through the static Instance after base EndInit.
 * Rows fill all thirteen columns from QueryInt the first time any property is read, then defer to
 * RankBonusConfig.Initialize.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// This attribute takes a raw numeric flag value rather than combining the named
    /// AllServerConfig and ConfigAttribute flags used by the neighbouring categories.
    /// </summary>
    [ConfigAttribute(0x40000200)] 
    public class RallyRushRankConfigCategory: RankGroupBonusConfigCategory
    {
        public static RallyRushRankConfigCategory Instance; 
        public override System.Type ConfigType => typeof (RallyRushRankConfig);
        public override string ConfigFile => "Theme/RallyRushRankConfig";

        public override void EndInit()
        {
            base.EndInit();
            // Instance is set last, so it is only non-null after base.EndInit has returned.
            Instance = this;
        }
    }

    public class RallyRushRankConfig: RankBonusConfig
    {
        #region JsonFields
        #pragma warning disable 169
        
        /// <summary>
        /// Backing storage for the thirteen columns. Each field stays 0 until first access, and one
        /// access fills them all.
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
        public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        /// <summary>
        /// Max and Min are stored exactly as their columns give them. This class applies no
        /// ordering between the two.
        /// </summary>
        public override int Max { get { Initialize(); return m_Max; } protected set { m_Max = value; } }
        public override int Min { get { Initialize(); return m_Min; } protected set { m_Min = value; } }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
        public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }
        public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }
        public int BonusId5 { get { Initialize(); return m_BonusId5; } protected set { m_BonusId5 = value; } }
        public int BonusNum5 { get { Initialize(); return m_BonusNum5; } protected set { m_BonusNum5 = value; } }

        #pragma warning restore 169
        #endregion JsonFields

        public RallyRushRankConfig()
        {
            m_HasBonus = true;
        }

        public override bool Initialize() 
        {
            // Returns false once m_Initialized is set. Otherwise the columns are copied first, so
            // the first call's return value comes from RankBonusConfig.Initialize.
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// Group, Max and Min go through protected setters, and the bonus fields are written
        /// directly. Both paths only store the value, so neither re-enters Initialize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            Group = QueryInt("Group");
            Max = QueryInt("Max");
            Min = QueryInt("Min");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusNum4 = QueryInt("BonusNum4");
            m_BonusId5 = QueryInt("BonusId5");
            m_BonusNum5 = QueryInt("BonusNum5");
        }
    }
}
