/*
 * Pairs a category with the row type for a table of rows with Loops, Cond, Worth and three reward
 * slots. The category reports ThemeNewHeroSupplyConfig and "Theme/ThemeNewHeroSupplyConfig" and
 * publishes itself in Instance after base.EndInit. Each row fills its ten integer fields on the
 * first getter call, through Initialize and InitializeGeneratedFields. After that, it serves the
 * values from the m_ fields for as long as m_Initialized stays true.
 */
using ETModel;
namespace ETHotfix
{
    // <summary>
    // （未分组活动）拉新英雄团
    // <\summary>
    [Config(-1073741568)]
    public class ThemeNewHeroSupplyConfigCategory : ThemeConfigCategory
    {
        /// <summary>
        /// Null until EndInit has run. Each later EndInit on this category type replaces the
        /// reference.
        /// </summary>
        public static ThemeNewHeroSupplyConfigCategory Instance;
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ThemeNewHeroSupplyConfig);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "Theme/ThemeNewHeroSupplyConfig";
            }
        }
        public override void EndInit()
        {
            base.EndInit();
            // Assigned after base.EndInit completes, so any code using Instance gets a category
            // whose base setup has returned.
            Instance = this;
        }
    }
    /// <summary>
    /// Four properties override ThemeConfig members: Loops, No, Cond and Worth. Base code reading
    /// them runs these getters and so loads the row. The bonus pairs are declared only here.
    /// </summary>
    public class ThemeNewHeroSupplyConfig : ThemeConfig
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
            // Protected, like every setter in this class: subclasses and the loader can assign,
            // but outside callers can only read.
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
            // Worth is handed back exactly as loaded, with no check or transformation in this
            // class.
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
            // Three reward slots, each an Id with a matching Num of the same index; slot 1 is
            // BonusId1 with BonusNum1. Any slot's getter triggers the full ten-column load.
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
        /// The bonus flag is switched on here, before any data is read, and this class never resets
        /// it.
        /// </summary>
        public ThemeNewHeroSupplyConfig()
        {
            m_HasBonus = true;
        }
        /// <summary>
        /// Guarded by m_Initialized. If it is already true, the method returns false without
        /// reading anything. If not, the fields are loaded first and base.Initialize supplies the
        /// return value. For example, the first read of Loops fills all ten fields, including the
        /// three reward pairs.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            // Loading comes before the call to the base, so base initialization sees filled
            // fields.
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// The JIT may not inline or optimize this method; it is only called from Initialize.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.NoOptimization))]
        private void InitializeGeneratedFields()
        {
            // Values are assigned through protected setters that only store, so no getter runs
            // here and Initialize is not re-entered.
            this.Loops = this.QueryInt("Loops");
            this.No = this.QueryInt("No");
            this.Cond = this.QueryInt("Cond");
            this.Worth = this.QueryInt("Worth");
            // Non-override bonus fields are written straight to their m_ fields. Key strings are
            // literals tied to table columns, not to property names.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
        }
    }
}
