/*
 * Pairs a category with its row type for a table whose rows carry Loops, Cond, a Worth value and
 * three reward slots. The category returns ThemeNationalDaySupplyConfig as its row type and
 * "Theme/ThemeNationalDaySupplyConfig" as its file. It stores itself in the static Instance once
 * base.EndInit returns. A row loads its ten integer columns the first time any getter calls
 * Initialize, then serves them from the m_ fields.
 */
using ETModel;
namespace ETHotfix
{
    // <summary>
    // （未分组活动）端午节累充特惠
    // <\summary>
    [Config(-1073741568)]
    public class ThemeNationalDaySupplyConfigCategory : ThemeConfigCategory
    {
        /// <summary>
        /// Null until EndInit runs; a later EndInit on this category type overwrites it.
        /// </summary>
        public static ThemeNationalDaySupplyConfigCategory Instance;
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ThemeNationalDaySupplyConfig);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "Theme/ThemeNationalDaySupplyConfig";
            }
        }
        public override void EndInit()
        {
            base.EndInit();
            // Placed after base.EndInit, so Instance is published only once the base has finished
            // its own initialization.
            Instance = this;
        }
    }
    /// <summary>
    /// Loops, No, Cond and Worth override ThemeConfig members, so base code that reads them
    /// triggers this row's load. The three bonus pairs exist only on this type and need a
    /// ThemeNationalDaySupplyConfig reference.
    /// </summary>
    public class ThemeNationalDaySupplyConfig : ThemeConfig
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
            // Setters are protected and only store the value. Outside code can read these
            // properties but cannot change them, and setting one does not mark the row as loaded.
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
            // Returned as read from the Worth column. This class applies no comparison, scaling or
            // bound to it.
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
            // Slots 1 to 3 pair by index, BonusIdN with BonusNumN. Reading any of them loads all
            // ten columns at once, so the other slots are ready afterwards.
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
        /// m_HasBonus is true from construction onward, whatever the bonus columns hold.
        /// </summary>
        public ThemeNationalDaySupplyConfig()
        {
            m_HasBonus = true;
        }
        /// <summary>
        /// When m_Initialized is true, this returns false and touches nothing. Otherwise it loads
        /// the row and returns the result of base.Initialize. Example: reading BonusNum2 first
        /// loads all ten fields; once m_Initialized has been set, a following read of Cond takes
        /// the early return.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            // The load runs before base.Initialize, so the base finds the fields already
            // populated.
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// Marked NoInlining and NoOptimization, so the JIT keeps this as a separate call that it
        /// does not optimize.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.NoOptimization))]
        private void InitializeGeneratedFields()
        {
            // Setters only store and never call Initialize, so assigning through Loops, No, Cond
            // and Worth cannot recurse into the load.
            this.Loops = this.QueryInt("Loops");
            this.No = this.QueryInt("No");
            this.Cond = this.QueryInt("Cond");
            this.Worth = this.QueryInt("Worth");
            // Bonus fields are written directly. Their keys are literal strings that must match
            // the table's column names; they do not change if a property is renamed.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
        }
    }
}
