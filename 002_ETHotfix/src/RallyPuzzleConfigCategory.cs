/*
 * Defines the config table read from "Theme/RallyPuzzleConfig" and its row type, which carries a
 * number and a single bonus id/count pair. The category is exposed through the static Instance
 * after base EndInit. Rows load their columns lazily on the first property read.
 */
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(AllServerConfig.Share | ConfigAttribute.Lazy)] 
    public class RallyPuzzleConfigCategory: ThemeConfigCategory
    {
        public static RallyPuzzleConfigCategory Instance; 
        public override System.Type ConfigType => typeof (RallyPuzzleConfig);
        public override string ConfigFile => "Theme/RallyPuzzleConfig";
        public override void EndInit()
        {
            base.EndInit();
            // Instance is assigned only after base.EndInit returns, so it stays null until then.
            Instance = this;
        }
    }

    public class RallyPuzzleConfig: ThemeConfig
    {
        #region JsonFields
        #pragma warning disable 169
        
        protected int m_No;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

        #pragma warning restore 169
        #endregion JsonFields

        public RallyPuzzleConfig()
        {
            // The bonus flag is set at construction, before any column is read.
            m_HasBonus = true;
        }
        
        public override bool Initialize() 
        {
            // Only the first call queries No, BonusId1 and BonusNum1. Later calls return false at
            // once.
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            No = QueryInt("No");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
        }
    }
}
