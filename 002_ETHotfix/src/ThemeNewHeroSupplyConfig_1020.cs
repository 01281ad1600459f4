/*
 * Has the same row layout as ThemeNewHeroSupplyConfig but is bound to its own category and its own
 * file, "Theme/ThemeNewHeroSupplyConfig_1020". The category names ThemeNewHeroSupplyConfig_1020 as
 * its row type and sets the static Instance once base.EndInit returns. Each row loads Loops, No,
 * Cond, Worth and three reward pairs on the first getter call through Initialize, then answers
 * from the m_ fields.
 */
using ETModel;
namespace ETHotfix
{
    // <summary>
    // （未分组活动）拉新豪礼
    // <\summary>
    [Config(-1073741568)]
    public class ThemeNewHeroSupplyConfig_1020Category : ThemeConfigCategory
    {
        /// <summary>
        /// Holds the most recent category whose EndInit finished; it is null before any has.
        /// </summary>
        public static ThemeNewHeroSupplyConfig_1020Category Instance;
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ThemeNewHeroSupplyConfig_1020);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "Theme/ThemeNewHeroSupplyConfig_1020";
            }
        }
        public override void EndInit()
        {
            base.EndInit();
            // Comes after the base call, so the published category has completed its base EndInit.
            Instance = this;
        }
    }
    /// <summary>
    /// Loops, No, Cond and Worth are overrides that base ThemeConfig code can read, and each read
    /// triggers the lazy load. BonusId1 through BonusNum3 are reachable only through this type.
    /// </summary>
    public class ThemeNewHeroSupplyConfig_1020 : ThemeConfig
    {
        
        // <summary>
        // 购买上限
        // <\summary>
        protected int m_Loops = 0;
        
        // <summary>
        // 编号
        // <\summary>
        protected int m_No = 0;
        
        // <summary>
        // 条件
        // <\summary>
        protected int m_Cond = 0;
        
        // <summary>
        // 需求所需分值
        // <\summary>
        protected int m_Worth = 0;
        
        // <summary>
        // 奖励1物品Id
        // <\summary>
        protected int m_BonusId1 = 0;
        
        // <summary>
        // 奖励1物品数量
        // <\summary>
        protected int m_BonusNum1 = 0;
        
        // <summary>
        // 奖励2物品Id
        // <\summary>
        protected int m_BonusId2 = 0;
        
        // <summary>
        // 奖励2物品数量
        // <\summary>
        protected int m_BonusNum2 = 0;
        
        // <summary>
        // 奖励3物品Id
        // <\summary>
        protected int m_BonusId3 = 0;
        
        // <summary>
        // 奖励3物品数量
        // <\summary>
        protected int m_BonusNum3 = 0;
        
        
        // <summary>
        // 购买上限
        // <\summary>
        public override int Loops
        {
            get
            {
                this.Initialize();
                return this.m_Loops;
            }
            // The protected setter stores the value and nothing else. It neither calls Initialize
            // nor sets m_Initialized.
            protected set
            {
                m_Loops = value;
            }
        }
        
        // <summary>
        // 编号
        // <\summary>
        public override int No
        {
            get
            {
                this.Initialize();
                return this.m_No;
            }
            protected set
            {
                m_No = value;
            }
        }
        
        // <summary>
        // 条件
        // <\summary>
        public override int Cond
        {
            get
            {
                this.Initialize();
                return this.m_Cond;
            }
            protected set
            {
                m_Cond = value;
            }
        }
        
        // <summary>
        // 需求所需分值
        // <\summary>
        public override int Worth
        {
            // Worth is returned unchanged from its column; this class applies no bound or
            // conversion.
            get
            {
                this.Initialize();
                return this.m_Worth;
            }
            protected set
            {
                m_Worth = value;
            }
        }
        
        // <summary>
        // 奖励1物品Id
        // <\summary>
        public int BonusId1
        {
            // Each reward slot N is BonusIdN with BonusNumN, for N from 1 to 3. Reading one slot
            // loads all ten columns, so reading the remaining slots costs no further queries.
            get
            {
                this.Initialize();
                return this.m_BonusId1;
            }
            protected set
            {
                m_BonusId1 = value;
            }
        }
        
        // <summary>
        // 奖励1物品数量
        // <\summary>
        public int BonusNum1
        {
            get
            {
                this.Initialize();
                return this.m_BonusNum1;
            }
            protected set
            {
                m_BonusNum1 = value;
            }
        }
        
        // <summary>
        // 奖励2物品Id
        // <\summary>
        public int BonusId2
        {
            get
            {
                this.Initialize();
                return this.m_BonusId2;
            }
            protected set
            {
                m_BonusId2 = value;
            }
        }
        
        // <summary>
        // 奖励2物品数量
        // <\summary>
        public int BonusNum2
        {
            get
            {
                this.Initialize();
                return this.m_BonusNum2;
            }
            protected set
            {
                m_BonusNum2 = value;
            }
        }
        
        // <summary>
        // 奖励3物品Id
        // <\summary>
        public int BonusId3
        {
            get
            {
                this.Initialize();
                return this.m_BonusId3;
            }
            protected set
            {
                m_BonusId3 = value;
            }
        }
        
        // <summary>
        // 奖励3物品数量
        // <\summary>
        public int BonusNum3
        {
            get
            {
                this.Initialize();
                return this.m_BonusNum3;
            }
            protected set
            {
                m_BonusNum3 = value;
            }
        }
        
        /// <summary>
        /// The bonus flag is on from construction, independent of what the loaded bonus values turn
        /// out to be.
        /// </summary>
        public ThemeNewHeroSupplyConfig_1020()
        {
            m_HasBonus = true;
        }
        /// <summary>
        /// Returns false without work once m_Initialized is true. Otherwise it fills all fields and
        /// returns what base.Initialize returns. Example: a first read of BonusId3 loads every
        /// column; a later read of Worth, after m_Initialized is set, takes the early exit.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            // The fields are populated before base.Initialize runs, so the base can rely on them.
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// Excluded from inlining and optimization by the JIT; it runs only from Initialize.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.NoOptimization))]
        private void InitializeGeneratedFields()
        {
            // Assigning through setters is safe during the load, because setters never call
            // Initialize.
            this.Loops = this.QueryInt("Loops");
            this.No = this.QueryInt("No");
            this.Cond = this.QueryInt("Cond");
            this.Worth = this.QueryInt("Worth");
            // Bonus values are stored straight into fields. The quoted keys must match the table
            // columns and are independent of the property names.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
        }
    }
}
