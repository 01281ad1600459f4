/*
 * Holds one row of a shop table and extends PlayShopConfig. The limit, sale count, quality and
 * cost properties override the base ones. The class adds one bonus slot, a layout weight, a lock
 * type and a self-purchase flag. Reading any property calls Initialize, which on its first run
 * reads every column by name and then defers to base.Initialize. Later calls return false without
 * reading again. Code that holds a PlayShopConfig reference gets the overridden values read here.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 梯队商店配置
    /// </summary>
    public class LadderShopConfig : PlayShopConfig
    {
        /// <summary>
        /// 最大购买次数
        /// </summary>
        protected Int32 m_Limit;

        /// <summary>
        /// 排序分数
        /// </summary>
        protected Int32 m_SaleCount;

        /// <summary>
        /// 排序分数
        /// </summary>
        protected Int32 m_Quality;

        /// <summary>
        /// 消耗类型
        /// </summary>
        protected Int32 m_CostItem;

        /// <summary>
        /// 消耗数量
        /// </summary>
        protected Int32 m_CostCount;

        /// <summary>
        /// The single bonus slot comes from the BonusType1, BonusNum1 and BonusId1 columns.
        /// </summary>
        protected ItemType m_BonusType1;
        protected Int32 m_BonusNum1;
        protected Int32 m_BonusId1;

        /// <summary>
        /// 布局权重
        /// </summary>
        protected Int32 m_LayoutWeight = 0;

        /// <summary>
        /// 默认1,加锁用的类型
        /// </summary>
        protected Int32 m_MLockType = 0;

        /// <summary>
        /// 玩家是否可自购，true可自购
        /// </summary>
        protected Boolean m_IsSelfPurchase = false;


        /// <summary>
        /// Overrides the base Limit, so reads through either type go through this class's lazy load
        /// and return this table's Limit column.
        /// </summary>
        public override Int32 Limit
        {
            get
            {
                Initialize();
                return m_Limit;
            }
            protected set
            {
                m_Limit = value;
            }
        }

        public override Int32 SaleCount
        {
            get
            {
                Initialize();
                return m_SaleCount;
            }
            protected set
            {
                m_SaleCount = value;
            }
        }

        public override Int32 Quality
        {
            get
            {
                Initialize();
                return m_Quality;
            }
            protected set
            {
                m_Quality = value;
            }
        }

        public override Int32 CostItem
        {
            get
            {
                Initialize();
                return m_CostItem;
            }
            protected set
            {
                m_CostItem = value;
            }
        }

        public override Int32 CostCount
        {
            get
            {
                Initialize();
                return m_CostCount;
            }
            protected set
            {
                m_CostCount = value;
            }
        }

        public ItemType BonusType1
        {
            get
            {
                Initialize();
                return m_BonusType1;
            }
            protected set
            {
                m_BonusType1 = value;
            }
        }

        public Int32 BonusNum1
        {
            get
            {
                Initialize();
                return m_BonusNum1;
            }
            protected set
            {
                m_BonusNum1 = value;
            }
        }

        public Int32 BonusId1
        {
            get
            {
                Initialize();
                return m_BonusId1;
            }
            protected set
            {
                m_BonusId1 = value;
            }
        }

        /// <summary>
        /// 布局权重
        /// </summary>
        public Int32 LayoutWeight
        {
            get
            {
                Initialize();
                return m_LayoutWeight;
            }
            protected set
            {
                m_LayoutWeight = value;
            }
        }

        /// <summary>
        /// 默认1,加锁用的类型
        /// </summary>
        public Int32 MLockType
        {
            get
            {
                Initialize();
                return m_MLockType;
            }
            protected set
            {
                m_MLockType = value;
            }
        }

        /// <summary>
        /// 玩家是否可自购，true可自购
        /// </summary>
        public Boolean IsSelfPurchase
        {
            get
            {
                Initialize();
                return m_IsSelfPurchase;
            }
            protected set
            {
                m_IsSelfPurchase = value;
            }
        }

        public LadderShopConfig()
        {
            // m_HasBonus is set to true before any loading runs.
            this.m_HasBonus = true;
        }
        public override bool Initialize()
        {
            // If m_Initialized is already set, this returns false at once. Otherwise the columns
            // are read first and base.Initialize's result is returned.
            if (m_Initialized)
            {
                return false;
            }
            this.InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// NoInlining and NoOptimization keep this method as a separate call that the JIT does not
        /// optimise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // These five values are assigned through the overriding setters, which only store into
            // this class's own fields. The remaining columns are written straight to their fields.
            this.Limit = QueryInt("Limit");
            this.SaleCount = QueryInt("SaleCount");
            this.Quality = QueryInt("Quality");
            this.CostItem = QueryInt("CostItem");
            this.CostCount = QueryInt("CostCount");
            // The bonus type is parsed into the ItemType enum, and its count and id are plain
            // integers.
            this.m_BonusType1 = QueryEnum<ItemType>("BonusType1");
            this.m_BonusNum1 = QueryInt("BonusNum1");
            this.m_BonusId1 = QueryInt("BonusId1");
            // The field initialisers (0 and false) are replaced by whatever the row holds once
            // this runs.
            this.m_LayoutWeight = QueryInt("LayoutWeight");
            this.m_MLockType = QueryInt("MLockType");
            // IsSelfPurchase is read as a Boolean column.
            this.m_IsSelfPurchase = QueryBoolean("IsSelfPurchase");
        }
	}
}
