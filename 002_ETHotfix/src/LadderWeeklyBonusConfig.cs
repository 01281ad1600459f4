/*
 * Loads "LadderWeeklyBonusConfig" rows, each pairing a NeedValue with a single bonus id and count.
 * The category publishes itself via the static Instance after EndInit. Each row reads its three
 * integer columns lazily, the first time a getter calls Initialize.
 */
using ETModel;

namespace ETHotfix{
    
    [Config(-1073741568)]
    public class LadderWeeklyBonusConfigCategory: ACategory<LadderWeeklyBonusConfig> {
        public static LadderWeeklyBonusConfigCategory Instance;
        public override System.Type ConfigType {
            get {
                return typeof(LadderWeeklyBonusConfig);
            }
        }
        public override string ConfigFile {
            get {
                return "LadderWeeklyBonusConfig";
            }
        }
        public override void EndInit() {
            base.EndInit();
            // Written only after base.EndInit has run, so earlier reads see null.
            Instance = this;
        }
    }
    public class LadderWeeklyBonusConfig: IConfig {
        
        protected int m_NeedValue;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        public int NeedValue {
            get {
                Initialize();
                return m_NeedValue;
            }
            protected set {
                m_NeedValue = value;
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
        
        /// <summary>
        /// Sets the inherited m_HasBonus flag to true; nothing in this class reads it.
        /// </summary>
        public LadderWeeklyBonusConfig() {
            m_HasBonus = true;
        }
        /// <summary>
        /// When m_Initialized is already set this returns false and reads nothing; otherwise
        /// NeedValue, BonusId1 and BonusNum1 are queried before the base Initialize runs.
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
            m_NeedValue = QueryInt("NeedValue");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
        }
    }
}
