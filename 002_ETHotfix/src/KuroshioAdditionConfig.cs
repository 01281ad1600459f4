/*
 * Holds one row of a table with a boss level, a type, an int array and a fixed-point buff value,
 * and reads them lazily. Each public getter calls Initialize, which on its first pass copies the
 * four columns out of the row through the Query helpers and then hands off to the base Initialize.
 */
using ETModel;

namespace ETHotfix{
    
    public class KuroshioAdditionConfig: IConfig {
        protected int m_BossLevel;
        protected int m_Type;
        protected int[] m_AddArray;
        protected Fix64 m_BuffValue;
        public int BossLevel {
            get {
                Initialize();
                return m_BossLevel;
            }
            protected set {
                m_BossLevel = value;
            }
        }
        public int Type {
            get {
                Initialize();
                return m_Type;
            }
            protected set {
                m_Type = value;
            }
        }
        public int[] AddArray {
            get {
                Initialize();
                return m_AddArray;
            }
            protected set {
                m_AddArray = value;
            }
        }
        public Fix64 BuffValue {
            get {
                Initialize();
                return m_BuffValue;
            }
            protected set {
                m_BuffValue = value;
            }
        }
        /// <summary>
        /// Clears the inherited m_HasBonus flag; no member of this class reads it.
        /// </summary>
        public KuroshioAdditionConfig() {
            m_HasBonus = false;
        }
        /// <summary>
        /// Returns false without re-reading anything once m_Initialized is set; otherwise it fills
        /// the fields first and returns whatever the base Initialize returns.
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
            m_BossLevel = QueryInt("BossLevel");
            m_Type = QueryInt("Type");
            m_AddArray = QueryIntArrayS("AddArray");
            m_BuffValue = QueryFix64("BuffValue");
        }
    }
}
