/*
 * Sets up the theme-task table loaded from "Theme/KuroshioJoyTaskConfig_12" and the rows it
 * contains. The category stores itself in the static Instance when EndInit completes. Every getter
 * on a row calls Initialize, and the first such call reads all nine integer columns through
 * QueryInt before handing control to ThemeTaskConfig's Initialize. Because No, TaskId, Cond,
 * TaskArg and Reset override the base properties, generic task code reading through the base type
 * sees these values.
 */
using ETModel;

namespace ETHotfix{
    
    [Config(-1073741568)]
    public class KuroshioJoyTaskConfig_12Category: ThemeTaskConfigCategory {
        public static KuroshioJoyTaskConfig_12Category Instance;
        public override System.Type ConfigType {
            get {
                return typeof(KuroshioJoyTaskConfig_12);
            }
        }
        public override string ConfigFile {
            get {
                return "Theme/KuroshioJoyTaskConfig_12";
            }
        }
        public override void EndInit() {
            base.EndInit();
            // Written after base.EndInit, so Instance is null until the load finishes and points
            // at the newest category after any reload.
            Instance = this;
        }
    }
    public class KuroshioJoyTaskConfig_12: ThemeTaskConfig {
        /// <summary>
        /// Because this overrides the base member, reading No through a ThemeTaskConfig reference
        /// still triggers the lazy fill.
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
        /// Marks the inherited m_HasBonus flag true when the row is created; nothing in this class
        /// reads the flag.
        /// </summary>
        public KuroshioJoyTaskConfig_12() {
            m_HasBonus = true;
        }
        /// <summary>
        /// A call after m_Initialized is set returns false and reads nothing; the first call fills
        /// the fields and then returns the base result.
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
            // Protected setters store directly and skip Initialize, so writing through No, TaskId,
            // Cond, TaskArg and Reset here does not loop back into this method; bonus columns go
            // straight to their fields.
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
