/*
 * Registers a category for a hero task table and defines its row type. The category names
 * ThemeHeroTaskConfig as its row type and gives the resource path it loads from. It publishes
 * itself in the static Instance after base.EndInit finishes. Each ThemeHeroTaskConfig row fills
 * No, Cond, BonusId1 and BonusNum1 on the first property read, through Initialize and then
 * InitializeGeneratedFields.
 */
using ETModel;
namespace ETHotfix
{
    // <summary>
    // （未分组活动）英雄团任务
    // <\summary>
    [Config(-1073741568)]
    public class ThemeHeroTaskConfigCategory : ThemeTaskConfigCategory
    {
        /// <summary>
        /// Stays null until EndInit runs on a category object. If more than one is created, the
        /// last one to finish EndInit wins.
        /// </summary>
        public static ThemeHeroTaskConfigCategory Instance;
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ThemeHeroTaskConfig);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "Theme/ThemeHeroTaskConfig";
            }
        }
        public override void EndInit()
        {
            base.EndInit();
            // Assigned only after base.EndInit returns, so code that reaches the category through
            // Instance never gets one whose base setup is still running.
            Instance = this;
        }
    }
    /// <summary>
    /// Only No and Cond override ThemeTaskConfig members. BonusId1 and BonusNum1 are declared here,
    /// so reading them needs a ThemeHeroTaskConfig reference.
    /// </summary>
    public class ThemeHeroTaskConfig : ThemeTaskConfig
    {
        
        // <summary>
        // 编号
        // <\summary>
        protected int m_No = 0;
        
        // <summary>
        // 条件
        // <\summary>
        protected int m_Cond = 0;
        
        // <summary>
        // 奖励2物品Id
        // <\summary>
        protected int m_BonusId1 = 0;
        
        // <summary>
        // 奖励2物品数量
        // <\summary>
        protected int m_BonusNum1 = 0;
        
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
        // 奖励2物品Id
        // <\summary>
        public int BonusId1
        {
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
        // 奖励2物品数量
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
        
        /// <summary>
        /// m_HasBonus is true from construction, before any column has been read.
        /// </summary>
        public ThemeHeroTaskConfig()
        {
            m_HasBonus = true;
        }
        /// <summary>
        /// Uses the same lazy pattern: an early false when m_Initialized is already true; otherwise
        /// it loads the four columns and lets base.Initialize decide the return value.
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
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.NoOptimization))]
        private void InitializeGeneratedFields()
        {
            // No and Cond go through their setters, which never call Initialize, so the load
            // cannot start itself again. The two bonus fields are stored directly, with the same
            // effect.
            this.No = this.QueryInt("No");
            this.Cond = this.QueryInt("Cond");
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
        }
    }
}
