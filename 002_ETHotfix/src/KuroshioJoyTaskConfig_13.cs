/*
 * Defines the theme-task table loaded from "Theme/KuroshioJoyTaskConfig_13" and its row class. The
 * category becomes reachable through its static Instance after EndInit. Each row defers reading
 * until a getter calls Initialize; on that first call the nine integer columns are queried with
 * QueryInt, then ThemeTaskConfig's Initialize runs. Five columns override base properties, so code
 * that handles any ThemeTaskConfig reads this table's No, TaskId, Cond, TaskArg and Reset without
 * a cast.
 */
using ETModel;

namespace ETHotfix{
    
    [Config(-1073741568)]
    public class KuroshioJoyTaskConfig_13Category: ThemeTaskConfigCategory {
        public static KuroshioJoyTaskConfig_13Category Instance;
        public override System.Type ConfigType {
            get {
                return typeof(KuroshioJoyTaskConfig_13);
            }
        }
        public override string ConfigFile {
            get {
                return "Theme/KuroshioJoyTaskConfig_13";
            }
        }
        public override void EndInit() {
            base.EndInit();
            // Assigned only once base.EndInit has returned; before that it is null, and a later
            // load replaces the reference.
            Instance = this;
        }
    }
    public class KuroshioJoyTaskConfig_13: ThemeTaskConfig {
        /// <summary>
        /// This override lets reads through the ThemeTaskConfig base type reach this row's lazily
        /// filled field.
        /// </summary>
        public override int No {
            get {
                Initialize();
                return m_No;
            }
            protected set {
                m_No = value;
            }
        }
        public override int TaskId {
            get {
                Initialize();
                return m_TaskId;
            }
            protected set {
                m_TaskId = value;
            }
        }
        public override int Cond {
            get {
                Initialize();
                return m_Cond;
            }
            protected set {
                m_Cond = value;
            }
        }
        public override int TaskArg {
            get {
                Initialize();
                return m_TaskArg;
            }
            protected set {
                m_TaskArg = value;
            }
        }
        public override int Reset {
            get {
                Initialize();
                return m_Reset;
            }
            protected set {
                m_Reset = value;
            }
        }
        public int BonusId1 {
            get {
                Initialize();
                return m_BonusId1;
            }
            protected set {
                m_BonusId1 = value;
            }
        }
        public int BonusNum1 {
            get {
                Initialize();
                return m_BonusNum1;
            }
            protected set {
                m_BonusNum1 = value;
            }
        }
        public int BonusId2 {
            get {
                Initialize();
                return m_BonusId2;
            }
            protected set {
                m_BonusId2 = value;
            }
        }
        public int BonusNum2 {
            get {
                Initialize();
                return m_BonusNum2;
            }
            protected set {
                m_BonusNum2 = value;
            }
        }
        
        protected int m_No;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_TaskArg;
        protected int m_Reset;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        /// <summary>
        /// Sets the inherited m_HasBonus flag to true; the flag is not read anywhere in this class.
        /// </summary>
        public KuroshioJoyTaskConfig_13() {
            m_HasBonus = true;
        }
        /// <summary>
        /// Returns false immediately when m_Initialized is already set; on the first call the
        /// columns are filled before the base Initialize, whose result is returned.
        /// </summary>
        public override bool Initialize() { 
            if (m_Initialized) {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields() {
            // The protected setters used for the first five columns do not call Initialize, so no
            // recursion occurs; the bonus values are stored directly in their backing fields.
            No = QueryInt("No");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            TaskArg = QueryInt("TaskArg");
            Reset = QueryInt("Reset");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
        }
    }
}
