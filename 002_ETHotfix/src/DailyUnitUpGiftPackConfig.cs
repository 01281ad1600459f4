/*
 * Holds one gift-pack row whose values are read lazily from named columns. Every public getter
 * first calls Initialize, and while m_Initialized is false that runs InitializeGeneratedFields,
 * which fills all fifteen backing fields in one pass before deferring to the base class. The row
 * carries a type, a round and purchase count, a cost item and count, and up to three bonus triples
 * of ItemType, id and amount. Protected setters write the backing fields directly without marking
 * the row as loaded.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public class DailyUnitUpGiftPackConfig: ETModel.IConfig
    {
        /// <summary>
        /// Backing fields keep their default values until InitializeGeneratedFields runs, so
        /// subclasses should read them through the getters to get loaded data.
        /// </summary>
        protected int m_Type;
        protected bool m_IsLast;
        protected int m_Rounds;
        protected int m_BuyCount;
        protected int m_CostItem;
        protected int m_CostCount;
        /// <summary>
        /// Bonuses come as triples of type, id and amount numbered 1 to 3, and each triple is
        /// filled from the columns with the matching suffix.
        /// </summary>
        protected ETModel.ItemType m_BonusType1;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected ETModel.ItemType m_BonusType2;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected ETModel.ItemType m_BonusType3;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        public const int Free = 20;
        /// <summary>
        /// Every property here follows this pattern: the getter triggers the lazy load before
        /// returning the field, so the first read of any property loads them all.
        /// </summary>
        public int Type
        {
            get
            { 
                Initialize();
                return this.m_Type;

            }
            // A value set here before loading does not stick, because while m_Initialized is still
            // false the next getter call runs InitializeGeneratedFields and replaces it with the
            // column data.
            protected set
            {
                this.m_Type = value;
            }
        }
        public bool IsLast
        {
            get
            { 
                Initialize();
                return this.m_IsLast;

            }
            protected set
            {
                this.m_IsLast = value;
            }
        }
        public int Rounds
        {
            get
            { 
                Initialize();
                return this.m_Rounds;

            }
            protected set
            {
                this.m_Rounds = value;
            }
        }
        public int BuyCount
        {
            get
            { 
                Initialize();
                return this.m_BuyCount;

            }
            protected set
            {
                this.m_BuyCount = value;
            }
        }
        public int CostItem
        {
            get
            { 
                Initialize();
                return this.m_CostItem;

            }
            protected set
            {
                this.m_CostItem = value;
            }
        }
        public int CostCount
        {
            get
            { 
                Initialize();
                return this.m_CostCount;

            }
            protected set
            {
                this.m_CostCount = value;
            }
        }
        public ETModel.ItemType BonusType1
        {
            get
            { 
                Initialize();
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
                Initialize();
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
                Initialize();
                return this.m_BonusNum1;

            }
            protected set
            {
                this.m_BonusNum1 = value;
            }
        }
        public ETModel.ItemType BonusType2
        {
            get
            { 
                Initialize();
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
                Initialize();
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
                Initialize();
                return this.m_BonusNum2;

            }
            protected set
            {
                this.m_BonusNum2 = value;
            }
        }
        public ETModel.ItemType BonusType3
        {
            get
            { 
                Initialize();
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
                Initialize();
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
                Initialize();
                return this.m_BonusNum3;

            }
            protected set
            {
                this.m_BonusNum3 = value;
            }
        }
        /// <summary>
        /// m_HasBonus is inherited, and this class only ever sets it to true.
        /// </summary>
        public DailyUnitUpGiftPackConfig()
        {
            this.m_HasBonus = true;
            
        }
        /// <summary>
        /// Returns false without reloading once m_Initialized is true. This class never assigns
        /// m_Initialized, so the column reads repeat on every getter call until it becomes true.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            // Fields are filled before base.Initialize runs and its result is what the caller gets
            // back.
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        /// <summary>
        /// The attribute keeps the JIT from inlining or optimizing this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Columns are looked up by these exact literal names, so a column renamed in the data
            // must be renamed here too.
            this.m_Type = this.QueryInt(@"Type");
            this.m_IsLast = this.QueryBoolean(@"IsLast");
            this.m_Rounds = this.QueryInt(@"Rounds");
            this.m_BuyCount = this.QueryInt(@"BuyCount");
            this.m_CostItem = this.QueryInt(@"CostItem");
            this.m_CostCount = this.QueryInt(@"CostCount");
            // QueryEnum turns each BonusType column into an ETModel.ItemType, while ids and
            // amounts stay plain ints.
            this.m_BonusType1 = this.QueryEnum<ETModel.ItemType>(@"BonusType1");
            this.m_BonusId1 = this.QueryInt(@"BonusId1");
            this.m_BonusNum1 = this.QueryInt(@"BonusNum1");
            this.m_BonusType2 = this.QueryEnum<ETModel.ItemType>(@"BonusType2");
            this.m_BonusId2 = this.QueryInt(@"BonusId2");
            this.m_BonusNum2 = this.QueryInt(@"BonusNum2");
            this.m_BonusType3 = this.QueryEnum<ETModel.ItemType>(@"BonusType3");
            this.m_BonusId3 = this.QueryInt(@"BonusId3");
            this.m_BonusNum3 = this.QueryInt(@"BonusNum3");
        }
    }
}
