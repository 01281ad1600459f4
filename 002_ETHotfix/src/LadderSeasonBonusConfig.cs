/*
 * Defines the season reward table loaded from "LadderSeasonBonusConfig", a RankBonusConfigCategory
 * whose rows are LadderSeasonBonusConfig. Each row has a Min to Max range, overriding
 * RankBonusConfig's properties, and three bonus slots of ItemType, count and id, one more slot
 * than LadderDayBonusConfig. All getters route through Initialize, which fills the eleven fields
 * on first use and then hands off to the base. The category becomes reachable through the static
 * Instance once EndInit finishes.
 */
using ETModel;

namespace ETHotfix{
    
    [Config(-1073741568)]
    public class LadderSeasonBonusConfigCategory: RankBonusConfigCategory {
        public static LadderSeasonBonusConfigCategory Instance;
        public override System.Type ConfigType {
            get {
                return typeof(LadderSeasonBonusConfig);
            }
        }
        public override string ConfigFile {
            get {
                return "LadderSeasonBonusConfig";
            }
        }
        public override void EndInit() {
            base.EndInit();
            // Set after base.EndInit; until then, and if no load has happened, Instance is null.
            Instance = this;
        }
    }
    public class LadderSeasonBonusConfig: RankBonusConfig {
        /// <summary>
        /// Reading Max on a RankBonusConfig reference dispatches here, so the lazy fill happens
        /// whichever type the caller holds.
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
        /// <summary>
        /// Third reward slot, filled from BonusType3, BonusNum3 and BonusId3 in the same way as
        /// slots 1 and 2.
        /// </summary>
        public ItemType BonusType3 {
            get {
                Initialize();
                return m_BonusType3;
            }
            protected set {
                m_BonusType3 = value;
            }
        }
        public int BonusNum3 {
            get {
                Initialize();
                return m_BonusNum3;
            }
            protected set {
                m_BonusNum3 = value;
            }
        }
        public int BonusId3 {
            get {
                Initialize();
                return m_BonusId3;
            }
            protected set {
                m_BonusId3 = value;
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
        protected ItemType m_BonusType3;
        protected int m_BonusNum3;
        protected int m_BonusId3;
        /// <summary>
        /// Sets the inherited m_HasBonus flag to true; this class does not read it.
        /// </summary>
        public LadderSeasonBonusConfig() {
            m_HasBonus = true;
        }
        /// <summary>
        /// Skips the column reads and returns false when m_Initialized is already set; otherwise it
        /// fills all eleven fields before calling the base.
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
            // Max and Min are written through their protected setters, which store without calling
            // Initialize, so no recursion occurs; the nine bonus fields are written directly, slot
            // by slot in type, count, id order.
            Max = QueryInt("Max");
            Min = QueryInt("Min");
            m_BonusType1 = QueryEnum<ItemType>("BonusType1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusType2 = QueryEnum<ItemType>("BonusType2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusType3 = QueryEnum<ItemType>("BonusType3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId3 = QueryInt("BonusId3");
        }
    }
}
