/*
 * Defines the task table read from "Theme/RallyRushTaskConfig" and its row type: a group, task id,
 * condition and three bonus id/count pairs. The category becomes available through its static
 * Instance once base EndInit has run. Rows copy their columns through QueryInt on the first
 * property read and then pass to ThemeTaskConfig.Initialize.
 */
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(AllServerConfig.Share | ConfigAttribute.Lazy)] 
    public class RallyRushTaskConfigCategory: ThemeTaskConfigCategory
    {
        public static RallyRushTaskConfigCategory Instance; 
        public override System.Type ConfigType => typeof (RallyRushTaskConfig);
        public override string ConfigFile => "Theme/RallyRushTaskConfig";
        public override void EndInit()
        {
            base.EndInit();
            // Instance is assigned only here and only after base.EndInit, so readers never get a
            // category whose base end-of-load step is still pending.
            Instance = this;
        }
    }

    public class RallyRushTaskConfig: ThemeTaskConfig
    {
        #region JsonFields
        #pragma warning disable 169
        
        /// <summary>
        /// Each field holds one column and stays 0 until a getter calls Initialize. A first read of
        /// TaskId, for example, also loads Group, Cond and all six bonus fields.
        /// </summary>
        protected int m_Group;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
        public override int TaskId { get { Initialize(); return m_TaskId; } protected set { m_TaskId = value; } }
        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }

        #pragma warning restore 169
        #endregion JsonFields

        public RallyRushTaskConfig()
        {
            // Marks the row as carrying a bonus before any data is loaded.
            m_HasBonus = true;
        }
        
        public override bool Initialize() 
        {
            // Once m_Initialized is true, later calls return false and leave the stored values as
            // they are.
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// NoInlining and NoOptimization keep this method a distinct, unoptimized call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            Group = QueryInt("Group");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
        }
    }
}
