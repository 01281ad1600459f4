/*
 * Holds one sub-building config row: a type, a place, a tip flag, three bonus slots and a disable
 * flag. Every public getter calls Initialize before returning its field. The first read of any
 * property therefore loads all fields at once from the row, through the base class's QueryInt,
 * QueryBoolean and QueryEnum helpers. Later reads return the stored fields. Initialize skips the
 * load once m_Initialized is set and then defers to the base Initialize. SubBuildingConfigCategory
 * reads Type, Place and Disable to build its lookup.
 */
namespace ETHotfix
{
    using System;
    using ETModel;

    /// <summary>
    /// 子建筑功能配置
    /// </summary>
    public class SubBuildingConfig: IConfig
    {
        #region Fields

        /// <summary>
        /// Key into SubBuildingConfigCategory's map, filled from the "Type" column.
        /// </summary>
        protected int m_Type;

        /// <summary>
        /// Value stored against Type in that map; GetMainPlace returns it.
        /// </summary>
        protected int m_Place;

        protected bool m_ExistTip;

        /// <summary>
        /// Bonus slot 1 of 3. Item type, id and count travel together, and slots 2 and 3 repeat the
        /// same triple.
        /// </summary>
        protected ItemType m_BonusType1;

        protected int m_BonusId1;

        protected int m_BonusNum1;

        protected ItemType m_BonusType2;

        protected int m_BonusId2;

        protected int m_BonusNum2;

        protected ItemType m_BonusType3;

        protected int m_BonusId3;

        protected int m_BonusNum3;

        /// <summary>
        /// When true, SubBuildingConfigCategory leaves this row out of its map.
        /// </summary>
        protected bool m_Disable;
        #endregion

        #region Properties

        /// <summary>
        /// Every property uses this getter pattern: call Initialize, then return the field. A value
        /// written through the protected setter before the first read is replaced when Initialize
        /// loads the row, unless m_Initialized is already set.
        /// </summary>
        public int Type
        {
            get
            {
                this.Initialize();
                return this.m_Type;
            }
            protected set
            {
                this.m_Type = value;
            }
        }
        

        public int Place
        {
            get
            {
                this.Initialize();
                return this.m_Place;
            }
            protected set
            {
                this.m_Place = value;
            }
        }
        

        public bool ExistTip
        {
            get
            {
                this.Initialize();
                return this.m_ExistTip;
            }
            protected set
            {
                this.m_ExistTip = value;
            }
        }
        

        public ItemType BonusType1
        {
            get
            {
                this.Initialize();
                return this.m_BonusType1;
            }
            protected set
            {
                this.m_BonusType1 = value;
            }
        }
        

        public int BonusId1
        {
            get
            {
                this.Initialize();
                return this.m_BonusId1;
            }
            protected set
            {
                this.m_BonusId1 = value;
            }
        }
        

        public int BonusNum1
        {
            get
            {
                this.Initialize();
                return this.m_BonusNum1;
            }
            protected set
            {
                this.m_BonusNum1 = value;
            }
        }
        

        public ItemType BonusType2
        {
            get
            {
                this.Initialize();
                return this.m_BonusType2;
            }
            protected set
            {
                this.m_BonusType2 = value;
            }
        }
        

        public int BonusId2
        {
            get
            {
                this.Initialize();
                return this.m_BonusId2;
            }
            protected set
            {
                this.m_BonusId2 = value;
            }
        }
        

        public int BonusNum2
        {
            get
            {
                this.Initialize();
                return this.m_BonusNum2;
            }
            protected set
            {
                this.m_BonusNum2 = value;
            }
        }
        

        public ItemType BonusType3
        {
            get
            {
                this.Initialize();
                return this.m_BonusType3;
            }
            protected set
            {
                this.m_BonusType3 = value;
            }
        }
        

        public int BonusId3
        {
            get
            {
                this.Initialize();
                return this.m_BonusId3;
            }
            protected set
            {
                this.m_BonusId3 = value;
            }
        }
        

        public int BonusNum3
        {
            get
            {
                this.Initialize();
                return this.m_BonusNum3;
            }
            protected set
            {
                this.m_BonusNum3 = value;
            }
        }
        

        public bool Disable
        {
            get
            {
                this.Initialize();
                return this.m_Disable;
            }
            protected set
            {
                this.m_Disable = value;
            }
        }
        #endregion

        #region Initialization

        /// <summary>
        /// m_HasBonus is a base-class field, and this type sets it to true for every instance.
        /// </summary>
        public SubBuildingConfig()
        {
            m_HasBonus = true;
        }

        /// <summary>
        /// Returns false without touching any field once m_Initialized is set. Otherwise it loads
        /// the columns first and then returns whatever the base Initialize returns.
        /// </summary>
        public override bool Initialize()
        {
            if (this.m_Initialized)
            {
                return false;
            }
            
            this.InitializeGeneratedFields();
            // 继续调用基类方法，处理可能的父类初始化
            return base.Initialize();
        }

        /// <summary>
        /// 初始化生成的字段
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Each column name matches its property name. The MethodImpl flags stop the JIT from
            // inlining or optimizing this method.
            this.m_Type = base.QueryInt("Type");
            this.m_Place = base.QueryInt("Place");
            this.m_ExistTip = base.QueryBoolean("ExistTip");
            // Bonus types are read as ItemType enum values, while ids and counts are read as ints.
            this.m_BonusType1 = base.QueryEnum<ItemType>("BonusType1");
            this.m_BonusId1 = base.QueryInt("BonusId1");
            this.m_BonusNum1 = base.QueryInt("BonusNum1");
            this.m_BonusType2 = base.QueryEnum<ItemType>("BonusType2");
            this.m_BonusId2 = base.QueryInt("BonusId2");
            this.m_BonusNum2 = base.QueryInt("BonusNum2");
            this.m_BonusType3 = base.QueryEnum<ItemType>("BonusType3");
            this.m_BonusId3 = base.QueryInt("BonusId3");
            this.m_BonusNum3 = base.QueryInt("BonusNum3");
            this.m_Disable = base.QueryBoolean("Disable");
        }

        #endregion
    }
}
