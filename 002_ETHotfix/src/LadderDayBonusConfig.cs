/*
 * Describes a rank-range reward table loaded from "LadderDayBonusConfig", built on
 * RankBonusConfigCategory and RankBonusConfig. Each row has Min and Max, which override the base
 * class's properties, plus two bonus slots of ItemType, count and id. Reads are lazy: any getter
 * calls Initialize, which on first use pulls all eight columns from the row and then runs
 * RankBonusConfig's Initialize. The category stores itself in the static Instance when EndInit
 * completes.
 */
using ETModel;

namespace ETHotfix{
    
    [Config(-1073741568)]
    public class LadderDayBonusConfigCategory: RankBonusConfigCategory {
        public static LadderDayBonusConfigCategory Instance;
        public override System.Type ConfigType {
            get {
                return typeof(LadderDayBonusConfig);
            }
        }
        public override string ConfigFile {
            get {
                return "LadderDayBonusConfig";
            }
        }
        public override void EndInit() {
            base.EndInit();
            // Set only after the base has finished EndInit; reading Instance earlier yields null.
            Instance = this;
        }
    }
    public class LadderDayBonusConfig: RankBonusConfig {
        /// <summary>
        /// Overrides the base Max, so a RankBonusConfig reference sees this row's value and still
        /// triggers the lazy fill.
        /// </summary>
        public override int Max {
            get {
                Initialize();
                return m_Max;
            }
            protected set {
                m_Max = value;
            }
        }
        public override int Min {
            get {
                Initialize();
                return m_Min;
            }
            protected set {
                m_Min = value;
            }
        }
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
        
        protected int m_Max;
        protected int m_Min;
        protected ItemType m_BonusType1;
        protected int m_BonusNum1;
        protected int m_BonusId1;
        protected ItemType m_BonusType2;
        protected int m_BonusNum2;
        protected int m_BonusId2;
        /// <summary>
        /// Sets the inherited m_HasBonus flag to true; no member of this class reads it.
        /// </summary>
        public LadderDayBonusConfig() {
            m_HasBonus = true;
        }
        /// <summary>
        /// A second call finds m_Initialized set and returns false, leaving the fields as they are.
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
            // Max and Min are written through their protected setters, which skip Initialize and
            // so cannot recurse; the bonus fields are assigned directly in type, count, id order
            // per slot.
            Max = QueryInt("Max");
            Min = QueryInt("Min");
            m_BonusType1 = QueryEnum<ItemType>("BonusType1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusType2 = QueryEnum<ItemType>("BonusType2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId2 = QueryInt("BonusId2");
        }
    }
}
