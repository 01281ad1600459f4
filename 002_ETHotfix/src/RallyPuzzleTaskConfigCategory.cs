/*
 * Defines the task table read from "Theme/RallyPuzzleTaskConfig" and its row type. A row holds a
 * number, task id, condition, task argument, reset value and three bonus id/count pairs.
 * RallyPuzzleTaskConfigCategory becomes reachable through its static Instance once base EndInit
 * completes. Each row copies all eleven columns on the first property read and then calls
 * ThemeTaskConfig.Initialize, so the five overridden members already hold row data for the base
 * step.
 */
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute(AllServerConfig.Share | ConfigAttribute.Lazy)] 
    public class RallyPuzzleTaskConfigCategory: ThemeTaskConfigCategory
    {
        public static RallyPuzzleTaskConfigCategory Instance; 
        public override System.Type ConfigType => typeof (RallyPuzzleTaskConfig);
        public override string ConfigFile => "Theme/RallyPuzzleTaskConfig";
        public override void EndInit()
        {
            base.EndInit();
            // Instance is published after base.EndInit, so a non-null Instance means the base
            // end-of-load step has finished.
            Instance = this;
        }
    }

    public class RallyPuzzleTaskConfig: ThemeTaskConfig
    {
        #region JsonFields
        #pragma warning disable 169
        
        /// <summary>
        /// All eleven fields are 0 until the first getter call. Reading TaskArg on a new row, for
        /// example, also fills Reset and every bonus pair in the same pass.
        /// </summary>
        protected int m_No;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_TaskArg;
        protected int m_Reset;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
        public override int TaskId { get { Initialize(); return m_TaskId; } protected set { m_TaskId = value; } }
        public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
        public override int TaskArg { get { Initialize(); return m_TaskArg; } protected set { m_TaskArg = value; } }
        public override int Reset { get { Initialize(); return m_Reset; } protected set { m_Reset = value; } }
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }

        #pragma warning restore 169
        #endregion JsonFields

        public RallyPuzzleTaskConfig()
        {
            m_HasBonus = true;
        }
        
        public override bool Initialize() 
        {
            // Once m_Initialized is true, this returns false without querying any column again.
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// Queries run in column order, and each result is stored as returned, so whatever QueryInt
        /// yields for a column becomes the property value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            No = QueryInt("No");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            TaskArg = QueryInt("TaskArg");
            Reset = QueryInt("Reset");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
        }
    }
}
