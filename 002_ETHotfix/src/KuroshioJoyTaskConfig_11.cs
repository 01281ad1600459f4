/*
 * Declares the theme-task table read from "Theme/KuroshioJoyTaskConfig_11" together with its row
 * type. After EndInit the category can be reached through its static Instance. Rows fill
 * themselves lazily: any getter calls Initialize, which the first time reads nine integer columns
 * with QueryInt and then runs ThemeTaskConfig's Initialize. No, TaskId, Cond, TaskArg and Reset
 * override properties of the base, so callers holding a ThemeTaskConfig reference still read this
 * table's values.
 */
using ETModel;

namespace ETHotfix{
    
    [Config(-1073741568)]
    public class KuroshioJoyTaskConfig_11Category: ThemeTaskConfigCategory {
        public static KuroshioJoyTaskConfig_11Category Instance;
        public override System.Type ConfigType {
            get {
                return typeof(KuroshioJoyTaskConfig_11);
            }
        }
        public override string ConfigFile {
            get {
                return "Theme/KuroshioJoyTaskConfig_11";
            }
        }
        public override void EndInit() {
            base.EndInit();
            // Assigned after base.EndInit completes, so the field is null before the table loads
            // and is overwritten if the category loads again.
            Instance = this;
        }
    }
    public class KuroshioJoyTaskConfig_11: ThemeTaskConfig {
        /// <summary>
        /// Overriding the base property means a read via a ThemeTaskConfig reference still goes
        /// through this row's Initialize.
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
        /// Sets the inherited m_HasBonus flag to true at construction; this class never reads it
        /// back.
        /// </summary>
        public KuroshioJoyTaskConfig_11() {
            m_HasBonus = true;
        }
        /// <summary>
        /// Once m_Initialized is set this returns false at once; otherwise the columns are read
        /// before the base Initialize runs and its result is returned.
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
            // The protected setters used here store without calling Initialize, so this method
            // cannot recurse into itself; the bonus fields are written straight to their backing
            // fields.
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
