/*
 * Sets up the category and row type for a draw table whose rows set m_HasBonus false. The category
 * publishes itself in Instance after base.EndInit. Each ThemeNationalDayDrawConfig row reads No,
 * DrawItem and DrawNum on the first getter call, through Initialize.
 */
using ETModel;
namespace ETHotfix
{
    // <summary>
    // （未分组活动）端午节大转盘
    // <\summary>
    [Config(-1073741568)]
    public class ThemeNationalDayDrawConfigCategory : ThemeConfigCategory
    {
        public static ThemeNationalDayDrawConfigCategory Instance;
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ThemeNationalDayDrawConfig);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "Theme/ThemeNationalDayDrawConfig";
            }
        }
        public override void EndInit()
        {
            base.EndInit();
            // Instance is assigned only after the base has finished. A later EndInit on another
            // category of this type would replace it.
            Instance = this;
        }
    }
    /// <summary>
    /// Also implements IThemePresentDrawConfig. Only No overrides a ThemeConfig member; DrawItem
    /// and DrawNum are declared here without override.
    /// </summary>
    public class ThemeNationalDayDrawConfig : ThemeConfig, IThemePresentDrawConfig
    {
        
        // <summary>
        // 编号
        // <\summary>
        protected int m_No = 0;
        
        // <summary>
        // 奖励物品Id
        // <\summary>
        protected int m_DrawItem = 0;
        
        // <summary>
        // 奖励物品数量
        // <\summary>
        protected int m_DrawNum = 0;
        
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
        // 奖励物品Id
        // <\summary>
        public int DrawItem
        {
            get
            {
                this.Initialize();
                return this.m_DrawItem;
            }
            protected set
            {
                m_DrawItem = value;
            }
        }
        
        // <summary>
        // 奖励物品数量
        // <\summary>
        public int DrawNum
        {
            get
            {
                this.Initialize();
                return this.m_DrawNum;
            }
            protected set
            {
                m_DrawNum = value;
            }
        }
        
        /// <summary>
        /// Rows of this table have the bonus flag off. The false is set at construction, and
        /// nothing in this class changes it.
        /// </summary>
        public ThemeNationalDayDrawConfig()
        {
            m_HasBonus = false;
        }
        /// <summary>
        /// Once m_Initialized is true, repeat reads return false straight away. The first read
        /// loads three columns and returns the result of base.Initialize.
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
            // No goes through its protected setter, while DrawItem and DrawNum are stored
            // directly; the outcome is the same, and no write here calls Initialize.
            this.No = this.QueryInt("No");
            this.m_DrawItem = this.QueryInt("DrawItem");
            this.m_DrawNum = this.QueryInt("DrawNum");
        }
    }
}
