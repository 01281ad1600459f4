/*
 * Defines a lazily loaded config table read from "Theme/RallyPassConfig" and the row type it
 * holds. The category publishes itself through the static Instance once its base EndInit finishes.
 * Each RallyPassConfig row fills its loop count, number, condition and four bonus id/count pairs
 * from QueryInt on the first property access, then defers to ThemeConfig.Initialize.
 */
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(AllServerConfig.Share | ConfigAttribute.Lazy)] 
    public class RallyPassConfigCategory: ThemeConfigCategory
    {
        /// <summary>
        /// Instance is null until EndInit runs. It is assigned after base.EndInit, so code reading
        /// Instance sees a category that has finished its base setup. If a second category object
        /// goes through EndInit, it replaces the first.
        /// </summary>
        public static RallyPassConfigCategory Instance; 
        /// <summary>
        /// ConfigType and ConfigFile pair the RallyPassConfig row type with its data path under
        /// Theme.
        /// </summary>
        public override System.Type ConfigType => typeof (RallyPassConfig);
        public override string ConfigFile => "Theme/RallyPassConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class RallyPassConfig: ThemeConfig
    {
        #region JsonFields
        #pragma warning disable 169
        
        /// <summary>
        /// Each field mirrors one column and stays 0 until a property read triggers Initialize. For
        /// example, reading BonusNum4 on a fresh row also fills Loops, No and every other field in
        /// the same pass.
        /// </summary>
        protected int m_Loops;
        protected int m_No;
        protected int m_Cond;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        protected int m_BonusId4;
        protected int m_BonusNum4;
        public override int Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }
        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
        public int BonusId4 { get { Initialize(); return m_BonusId4; } protected set { m_BonusId4 = value; } }
        public int BonusNum4 { get { Initialize(); return m_BonusNum4; } protected set { m_BonusNum4 = value; } }

        #pragma warning restore 169
        #endregion JsonFields

        public RallyPassConfig()
        {
            m_HasBonus = true;
        }
        
        /// <summary>
        /// Returns false when the row is already initialized. On the first call it returns whatever
        /// ThemeConfig.Initialize returns after the columns are copied.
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
        /// NoInlining and NoOptimization make the JIT keep this as a separate, unoptimized call.
        /// Loops, No and Cond go through their protected setters, while the bonus fields are
        /// written directly. Both paths only store the value, and neither triggers Initialize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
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
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusNum4 = QueryInt("BonusNum4");
        }
    }
}
