/*
 * Defines the sign table read from "Theme/RallySignConfig" and its row type: a group, number,
 * condition, description text and three bonus id/count pairs. The category is exposed through its
 * static Instance once base EndInit finishes. Each row reads its columns with QueryInt and
 * QueryString on the first property access. It then runs ThemeConfig.Initialize, with the
 * overridden Group, No, Cond and Desc already holding row data.
 */
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(AllServerConfig.Share | ConfigAttribute.Lazy)] 
    public class RallySignConfigCategory: ThemeConfigCategory
    {
        public static RallySignConfigCategory Instance; 
        public override System.Type ConfigType => typeof (RallySignConfig);
        public override string ConfigFile => "Theme/RallySignConfig";
        public override void EndInit()
        {
            base.EndInit();
            // Instance is assigned after base.EndInit, so it is null until the base has finished.
            Instance = this;
        }
    }

    public class RallySignConfig: ThemeConfig
    {
        #region JsonFields
        #pragma warning disable 169
        
        protected int m_Group;
        protected int m_No;
        protected int m_Cond;
        /// <summary>
        /// m_Desc is the only reference-typed column here, so it is null rather than 0 before the
        /// first load.
        /// </summary>
        protected string m_Desc;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        /// <summary>
        /// Desc is filled by QueryString in the same first pass as the int columns.
        /// </summary>
        public override string Desc { get { Initialize(); return m_Desc; } protected set { m_Desc = value; } }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }

        #pragma warning restore 169
        #endregion JsonFields

        public RallySignConfig()
        {
            m_HasBonus = true;
        }
        
        public override bool Initialize() 
        {
            // Returns false without re-reading once m_Initialized is true. The first call returns
            // the base result instead.
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// Properties that override base members are set through their setters, and the bonus
        /// fields are set directly. Either way, the value is only stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            Group = QueryInt("Group");
            No = QueryInt("No");
            Cond = QueryInt("Cond");
            Desc = QueryString("Desc");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
        }
    }
}
