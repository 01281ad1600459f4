/*
 * Defines a theme-task table loaded from "Theme/KuroshioJoyTaskConfig" and the row type it holds.
 * The category publishes itself through a static Instance once EndInit runs. Each row reads its
 * columns on demand: every getter calls Initialize, which on first use pulls the nine integer
 * columns through QueryInt and then defers to ThemeTaskConfig's own Initialize. Five of the
 * columns override base-class properties, so code that works on a ThemeTaskConfig reference gets
 * these values without knowing the concrete type.
 */
using ETModel;

namespace ETHotfix{
    
    [Config(-1073741568)]
    public class KuroshioJoyTaskConfigCategory: ThemeTaskConfigCategory {
        public static KuroshioJoyTaskConfigCategory Instance;
        public override System.Type ConfigType {
            get {
                return typeof(KuroshioJoyTaskConfig);
            }
        }
        public override string ConfigFile {
            get {
                return "Theme/KuroshioJoyTaskConfig";
            }
        }
        public override void EndInit() {
            base.EndInit();
            // Set only after base.EndInit returns, so Instance stays null until loading has
            // finished, and a later load replaces it.
            Instance = this;
        }
    }
    public class KuroshioJoyTaskConfig: ThemeTaskConfig {
        /// <summary>
        /// Overrides the base property, so a read through a ThemeTaskConfig reference also triggers
        /// this row's lazy fill.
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
        /// Sets the inherited m_HasBonus flag before any column is read; nothing in this class
        /// reads it.
        /// </summary>
        public KuroshioJoyTaskConfig() {
            m_HasBonus = true;
        }
        /// <summary>
        /// Returns false with no work once m_Initialized is set, so repeated getter calls cost one
        /// flag check.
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
            // Writes go through the protected setters, which store the value directly and do not
            // call Initialize, so filling the fields here does not re-enter this method; the four
            // bonus columns are assigned to their fields directly.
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
