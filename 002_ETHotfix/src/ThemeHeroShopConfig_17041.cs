/*
 * Holds one row of a shop table as typed values that are loaded lazily. Each public getter calls
 * Initialize. On the first call, Initialize runs InitializeGeneratedFields, which reads every
 * column by its key through QueryInt or QueryIntArrayS and stores the values in the protected m_
 * fields; it then hands over to base.Initialize. Once m_Initialized is true, Initialize returns at
 * once and the getters just return the stored fields. Most properties override ThemeConfig
 * members, so base code that reads No, Group, Cond or Worth gets these values. BonusId1 and
 * BonusNum1 exist only on this type.
 */
namespace ETHotfix
{
    // <summary>
    // （未分组活动）英雄团商店表
    // <\summary>
    public class ThemeHeroShopConfig_17041 : ThemeConfig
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
        // 条件
        // <\summary>
        protected int m_Cond = 0;
        
        // <summary>
        // 解锁类型
        // <\summary>
        protected int m_UnlockType = 0;
        
        // <summary>
        // 解锁数量
        // <\summary>
        protected int m_UnlockValue = 0;
        
        // <summary>
        // 所需物品ID#all
        // <\summary>
        protected int[] m_CostItems;
        
        // <summary>
        // 所需物品数量#all
        // <\summary>
        protected int[] m_CostNums;
        
        // <summary>
        // 奖励物品Id
        // <\summary>
        protected int m_BonusId1 = 0;
        
        // <summary>
        // 奖励物品数量
        // <\summary>
        protected int m_BonusNum1 = 0;
        
        // <summary>
        // 分值
        // <\summary>
        protected int m_Worth = 0;
        
        
        // <summary>
        // 购买上限
        // <\summary>
        public override int Loops
        {
            // Every getter in this class has the same shape: call Initialize, then return the
            // field. So a caller going through a property never sees the default 0 of a field that
            // has not been loaded. Only direct m_ field access, from this class or a subclass, can
            // see it.
            get
            {
                this.Initialize();
                return this.m_Loops;
            }
            // Setters are protected and do not call Initialize, so InitializeGeneratedFields can
            // assign through them without starting the load again.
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
        // 解锁类型
        // <\summary>
        public override int UnlockType
        {
            get
            {
                this.Initialize();
                return this.m_UnlockType;
            }
            protected set
            {
                m_UnlockType = value;
            }
        }
        
        // <summary>
        // 解锁数量
        // <\summary>
        public override int UnlockValue
        {
            get
            {
                this.Initialize();
                return this.m_UnlockValue;
            }
            protected set
            {
                m_UnlockValue = value;
            }
        }
        
        // <summary>
        // 所需物品ID#all
        // <\summary>
        public override int[] CostItems
        {
            // m_CostItems has no initializer, so it is null until the first Initialize; this
            // getter makes sure the load has run before returning the array. CostNums is filled
            // the same way from its own column, and loading does not compare the lengths of the
            // two arrays.
            get
            {
                this.Initialize();
                return this.m_CostItems;
            }
            protected set
            {
                m_CostItems = value;
            }
        }
        
        // <summary>
        // 所需物品数量#all
        // <\summary>
        public override int[] CostNums
        {
            get
            {
                this.Initialize();
                return this.m_CostNums;
            }
            protected set
            {
                m_CostNums = value;
            }
        }
        
        // <summary>
        // 奖励物品Id
        // <\summary>
        public int BonusId1
        {
            // BonusId1 and BonusNum1 have no override keyword. They are new to this type and can
            // only be reached through a ThemeHeroShopConfig_17041 reference, not through
            // ThemeConfig.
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
        // 分值
        // <\summary>
        public override int Worth
        {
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
        
        /// <summary>
        /// Sets the bonus flag before any load happens. Because it is set here and not in
        /// InitializeGeneratedFields, it holds even if no property is ever read.
        /// </summary>
        public ThemeHeroShopConfig_17041()
        {
            m_HasBonus = true;
        }
        /// <summary>
        /// Returns false straight away once m_Initialized is true. Otherwise it fills the fields
        /// first and returns whatever base.Initialize returns. Example: the first read of No runs
        /// the full load of eleven columns; once m_Initialized has been set, a later read of Group
        /// takes the early return.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            // The fields are filled before base.Initialize runs, so base setup that reads the
            // fields or the overridden properties finds them already populated.
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// The JIT neither inlines nor optimizes this method, so it stays a separate call.
        /// Initialize is its only caller here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute((global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.NoOptimization))]
        private void InitializeGeneratedFields()
        {
            // Each key is a literal string matched against the table, not derived from the
            // property name. Renaming a property leaves its column key unchanged. Loops through
            // Worth are assigned through the protected setters, which store straight into the
            // fields.
            this.Loops = this.QueryInt("Loops");
            this.No = this.QueryInt("No");
            this.Group = this.QueryInt("Group");
            this.Cond = this.QueryInt("Cond");
            this.UnlockType = this.QueryInt("UnlockType");
            this.UnlockValue = this.QueryInt("UnlockValue");
            // Both array columns go through QueryIntArrayS, the only reader in this class that is
            // not QueryInt.
            this.CostItems = this.QueryIntArrayS("CostItems");
            this.CostNums = this.QueryIntArrayS("CostNums");
            // Fields without an override property are written directly instead of through their
            // setters. The result is the same, because each setter only stores the value.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.Worth = this.QueryInt("Worth");
        }
    }
}
