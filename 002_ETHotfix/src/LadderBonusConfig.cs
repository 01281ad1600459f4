/*
 * Loads "LadderBonusConfig" into a plain ACategory of LadderBonusConfig rows, each carrying two
 * bonus slots made of an ItemType, a count and an id. The category exposes itself through the
 * static Instance after EndInit. Rows fill their six fields lazily: the first getter call runs
 * Initialize, which reads the columns with QueryEnum and QueryInt before handing off to IConfig's
 * Initialize.
 */
using ETModel;

namespace ETHotfix{
    
    [Config(-1073741568)]
    public class LadderBonusConfigCategory: ACategory<LadderBonusConfig> {
        public static LadderBonusConfigCategory Instance;
        public override System.Type ConfigType {
            get {
                return typeof(LadderBonusConfig);
            }
        }
        public override string ConfigFile {
            get {
                return "LadderBonusConfig";
            }
        }
        public override void EndInit() {
            base.EndInit();
            // Assigned after base.EndInit, so Instance is null while loading is still in progress.
            Instance = this;
        }
    }
    public class LadderBonusConfig: IConfig {
        
        /// <summary>
        /// Backing fields that InitializeGeneratedFields writes; the getters return them only after
        /// calling Initialize.
        /// </summary>
        protected ItemType m_BonusType1;
        protected int m_BonusNum1;
        protected int m_BonusId1;
        protected ItemType m_BonusType2;
        protected int m_BonusNum2;
        protected int m_BonusId2;
        public ItemType BonusType1 {
            get {
                Initialize();
                return m_BonusType1;
            }
            protected set {
                m_BonusType1 = value;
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
        public int BonusId1 {
            get {
                Initialize();
                return m_BonusId1;
            }
            protected set {
                m_BonusId1 = value;
            }
        }
        public ItemType BonusType2 {
            get {
                Initialize();
                return m_BonusType2;
            }
            protected set {
                m_BonusType2 = value;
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
        public int BonusId2 {
            get {
                Initialize();
                return m_BonusId2;
            }
            protected set {
                m_BonusId2 = value;
            }
        }
        
        public LadderBonusConfig() {
            m_HasBonus = true;
        }
        /// <summary>
        /// Once m_Initialized is set this returns false at once; otherwise the six fields are
        /// filled before the base call, so they are in place for whatever the base does.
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
            // Slot 1 is read as type, count, id in that order, then slot 2 the same way; the type
            // columns go through QueryEnum<ItemType> rather than QueryInt.
            m_BonusType1 = QueryEnum<ItemType>("BonusType1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusType2 = QueryEnum<ItemType>("BonusType2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId2 = QueryInt("BonusId2");
        }
    }
}
