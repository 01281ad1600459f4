/*
 * Defines the category and row type for a score pool table. The category names
 * ThemeNationalDayScoreConfig and its resource path, and sets Instance after base.EndInit. Each
 * row lazily loads Loops, No, Group, Weight and MinDraw the first time any getter runs. It has no
 * bonus columns, and m_HasBonus is set false.
 */
using ETModel;
namespace ETHotfix
{
    // <summary>
    // （未分组活动）端午节奖池积分
    // <\summary>
    [Config(-1073741568)]
    public class ThemeNationalDayScoreConfigCategory : ThemeConfigCategory
    {
        /// <summary>
        /// Null until EndInit has run; every later EndInit on this category type replaces the
        /// stored object.
        /// </summary>
        public static ThemeNationalDayScoreConfigCategory Instance;
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ThemeNationalDayScoreConfig);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "Theme/ThemeNationalDayScoreConfig";
            }
        }
        /// <summary>
        /// base.EndInit runs first, so the category is published in Instance only after the base
        /// work is done.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
    /// <summary>
    /// Implements IThemePresentConfig. Loops, No and Group override ThemeConfig members, while
    /// Weight and MinDraw are declared only here.
    /// </summary>
    public class ThemeNationalDayScoreConfig : ThemeConfig, IThemePresentConfig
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
        // 分组
        // <\summary>
        protected int m_Group = 0;
        
        // <summary>
        // 概率
        // <\summary>
        protected int m_Weight = 0;
        
        // <summary>
        // 最低抽取次数
        // <\summary>
        protected int m_MinDraw = 0;
        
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
        // 概率
        // <\summary>
        public int Weight
        {
            // Weight is returned exactly as stored, with no scaling or range check in this class.
            // A value of 0 or a negative value passes through unchanged.
            get
            {
                this.Initialize();
                return this.m_Weight;
            }
            protected set
            {
                m_Weight = value;
            }
        }
        
        // <summary>
        // 最低抽取次数
        // <\summary>
        public int MinDraw
        {
            // MinDraw is also stored as read, with no lower bound applied here.
            get
            {
                this.Initialize();
                return this.m_MinDraw;
            }
            protected set
            {
                m_MinDraw = value;
            }
        }
        
        /// <summary>
        /// Set false at construction; loading never changes it.
        /// </summary>
        public ThemeNationalDayScoreConfig()
        {
            m_HasBonus = false;
        }
        /// <summary>
        /// Returns false early when m_Initialized is already true. Otherwise it loads five columns
        /// before base.Initialize decides the return value.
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
            // Override properties are set through their setters and the other two straight into
            // fields. No setter calls Initialize, so writing here cannot start the load again.
            this.Loops = this.QueryInt("Loops");
            this.No = this.QueryInt("No");
            this.Group = this.QueryInt("Group");
            this.m_Weight = this.QueryInt("Weight");
            this.m_MinDraw = this.QueryInt("MinDraw");
        }
    }
}
