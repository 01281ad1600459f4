/*
 * Defines the category and row type for a rank reward table grouped by Group. The category derives
 * from RankGroupBonusConfigCategory and reports ThemeKuroshioRankConfig as its row type and
 * "Theme/ThemeKuroshioRankConfig" as its file. It sets the static Instance once base.EndInit
 * completes. Each row holds a rank range in Max and Min plus four item and count reward pairs, all
 * read lazily. The first property access calls Initialize, which reads eleven columns through
 * QueryInt before handing over to base.Initialize.
 */
using ETModel;
namespace ETHotfix
{
    // <summary>
    // （未分组活动）宝箱排行奖励表
    // <\summary>
    [Config(1073742080)]
    public class ThemeKuroshioRankConfigCategory : RankGroupBonusConfigCategory
    {
        /// <summary>
        /// Null until EndInit runs; each EndInit call on a category replaces it.
        /// </summary>
        public static ThemeKuroshioRankConfigCategory Instance;
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ThemeKuroshioRankConfig);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "Theme/ThemeKuroshioRankConfig";
            }
        }
        public override void EndInit()
        {
            base.EndInit();
            // Set after base.EndInit, so code reading Instance only gets a category whose base
            // setup has returned.
            Instance = this;
        }
    }
    /// <summary>
    /// Group, Max and Min override RankBonusConfig members, so base ranking code that reads them
    /// goes through these getters and triggers the load. The four bonus pairs are plain properties
    /// of this type.
    /// </summary>
    public class ThemeKuroshioRankConfig : RankBonusConfig
    {
        
        // <summary>
        // 分组
        // <\summary>
        protected int m_Group = 0;
        
        // <summary>
        // 最高排行
        // <\summary>
        protected int m_Max = 0;
        
        // <summary>
        // 最低排行
        // <\summary>
        protected int m_Min = 0;
        
        // <summary>
        // 奖励物品Id
        // <\summary>
        protected int m_BonusId1 = 0;
        
        // <summary>
        // 奖励物品数量
        // <\summary>
        protected int m_BonusNum1 = 0;
        
        // <summary>
        // 奖励物品Id
        // <\summary>
        protected int m_BonusId2 = 0;
        
        // <summary>
        // 奖励物品数量
        // <\summary>
        protected int m_BonusNum2 = 0;
        
        // <summary>
        // 奖励物品Id
        // <\summary>
        protected int m_BonusId3 = 0;
        
        // <summary>
        // 奖励物品数量
        // <\summary>
        protected int m_BonusNum3 = 0;
        
        // <summary>
        // 奖励物品Id
        // <\summary>
        protected int m_BonusId4 = 0;
        
        // <summary>
        // 奖励物品数量
        // <\summary>
        protected int m_BonusNum4 = 0;
        
        
        // <summary>
        // 分组
        // <\summary>
        public override int Group
        {
            get
            {
                this.Initialize();
                return this.m_Group;
            }
            protected set
            {
                m_Group = value;
            }
        }
        
        // <summary>
        // 最高排行
        // <\summary>
        public override int Max
        {
            // Max and Min come from two separate columns. This class stores them as read and never
            // orders or compares them, so a row's range bounds come entirely from the table data.
            get
            {
                this.Initialize();
                return this.m_Max;
            }
            protected set
            {
                m_Max = value;
            }
        }
        
        // <summary>
        // 最低排行
        // <\summary>
        public override int Min
        {
            get
            {
                this.Initialize();
                return this.m_Min;
            }
            protected set
            {
                m_Min = value;
            }
        }
        
        // <summary>
        // 奖励物品Id
        // <\summary>
        public int BonusId1
        {
            // Reward slots run from 1 to 4, each an Id matched by the Num with the same index; for
            // example, BonusId2 pairs with BonusNum2. Reading any one slot loads the whole row,
            // not just that slot.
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
        // 奖励物品数量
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
        // 奖励物品Id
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
        // 奖励物品数量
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
        // 奖励物品Id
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
        // 奖励物品数量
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
        
        // <summary>
        // 奖励物品Id
        // <\summary>
        public int BonusId4
        {
            get
            {
                this.Initialize();
                return this.m_BonusId4;
            }
            protected set
            {
                m_BonusId4 = value;
            }
        }
        
        // <summary>
        // 奖励物品数量
        // <\summary>
        public int BonusNum4
        {
            get
            {
                this.Initialize();
                return this.m_BonusNum4;
            }
            protected set
            {
                m_BonusNum4 = value;
            }
        }
        
        /// <summary>
        /// m_HasBonus is set true at construction, before any column is read.
        /// </summary>
        public ThemeKuroshioRankConfig()
        {
            m_HasBonus = true;
        }
        /// <summary>
        /// Returns false at once when m_Initialized is already set. Otherwise it fills all eleven
        /// fields and then returns the result of base.Initialize. So the first getter call on a row
        /// pays for the whole load.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// Kept as its own method that the JIT will not inline or optimize. Initialize is its only
        /// caller here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.NoOptimization))]
        private void InitializeGeneratedFields()
        {
            // Group, Max and Min are assigned through their protected setters. These store the
            // value directly and never call Initialize, so the load does not recurse.
            this.Group = this.QueryInt("Group");
            this.Max = this.QueryInt("Max");
            this.Min = this.QueryInt("Min");
            // The bonus values are written straight into m_ fields because their properties are
            // not overrides; the effect is the same as using the setters. Column keys are literal
            // strings, so a renamed property would still read the old column.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
            this.m_BonusId4 = this.QueryInt("BonusId4");
            this.m_BonusNum4 = this.QueryInt("BonusNum4");
        }
    }
}
