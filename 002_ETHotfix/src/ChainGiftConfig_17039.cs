/*
 * Models one chain-gift entry whose properties load lazily the first time anything is read. A
 * getter calls Initialize. If m_Initialized is false, InitializeGeneratedFields queries every key
 * into the protected fields and then base.Initialize runs; if it is true, Initialize returns false
 * with no further work. All properties, including the five bonus id/count pairs, share that single
 * population step. Construction only sets m_HasBonus.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    public class ChainGiftConfig_17039 : ChainGiftConfig
    {
        /// <summary>
        /// Values here stay 0 or null before Initialize. Direct access from a subclass bypasses the
        /// lazy load.
        /// </summary>
        protected int m_Group;
        protected int m_Loops;
        protected int m_No;
        protected string m_Name;
        protected int m_Cond;
        protected int m_UnlockType;
        protected string m_Product;
        protected int m_Price;
        protected string m_Icon;
        /// <summary>
        /// Shared by reference through the Custom getter, so edits a caller makes to the array
        /// persist in this record.
        /// </summary>
        protected int[] m_Custom;
        /// <summary>
        /// Bonus ids and counts in five numbered pairs, written straight to the fields during
        /// loading.
        /// </summary>
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        protected int m_BonusId4;
        protected int m_BonusNum4;
        protected int m_BonusId5;
        protected int m_BonusNum5;

        /// <summary>
        /// Pattern shared by all getters: Initialize, then return the field. After the first
        /// successful pass, the early return makes this cheap.
        /// </summary>
        public override int Group
        {
            get
            {
                this.Initialize();
                return this.m_Group;
            }
            // Only stores the value. Since it never calls Initialize, loading code can use it
            // freely.
            protected set
            {
                m_Group = value;
            }
        }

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

        public override string Name
        {
            get
            {
                this.Initialize();
                return this.m_Name;
            }
            protected set
            {
                m_Name = value;
            }
        }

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

        public override string Product
        {
            get
            {
                this.Initialize();
                return this.m_Product;
            }
            protected set
            {
                m_Product = value;
            }
        }

        public override int Price
        {
            get
            {
                this.Initialize();
                return this.m_Price;
            }
            protected set
            {
                m_Price = value;
            }
        }

        public override string Icon
        {
            get
            {
                this.Initialize();
                return this.m_Icon;
            }
            protected set
            {
                m_Icon = value;
            }
        }

        public override int[] Custom
        {
            get
            {
                this.Initialize();
                return this.m_Custom;
            }
            protected set
            {
                m_Custom = value;
            }
        }

        /// <summary>
        /// Declared without override, but read through Initialize like the overridden properties.
        /// </summary>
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

        public int BonusId5
        {
            get
            {
                this.Initialize();
                return this.m_BonusId5;
            }
            protected set
            {
                m_BonusId5 = value;
            }
        }

        public int BonusNum5
        {
            get
            {
                this.Initialize();
                return this.m_BonusNum5;
            }
            protected set
            {
                m_BonusNum5 = value;
            }
        }

        /// <summary>
        /// Sets m_HasBonus when the object is created, before any value is queried.
        /// </summary>
        public ChainGiftConfig_17039()
        {
            this.m_HasBonus = true;
        }

        /// <summary>
        /// An already-initialized record yields false immediately. A fresh one has its fields
        /// loaded and then returns what base.Initialize returns.
        /// </summary>
        public override bool Initialize()
        {
            // m_Initialized belongs to the base class and is only read here. It stops every getter
            // from reloading all keys.
            if (this.m_Initialized)
            {
                return false;
            }
            // Fields are filled before the base step, so base initialization runs against real
            // values rather than defaults.
            this.InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// Excludes this method from JIT inlining and optimization without altering what it
        /// assigns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        private void InitializeGeneratedFields()
        {
            // The key names pick the values, so renaming a key changes the data loaded into that
            // property. Writes go through setters, since a getter would re-enter Initialize before
            // loading completes.
            this.Group = base.QueryInt("Group");
            this.Loops = base.QueryInt("Loops");
            this.No = base.QueryInt("No");
            this.Name = base.QueryString("Name");
            this.Cond = base.QueryInt("Cond");
            this.UnlockType = base.QueryInt("UnlockType");
            this.Product = base.QueryString("Product");
            this.Price = base.QueryInt("Price");
            this.Icon = base.QueryString("Icon");
            this.Custom = base.QueryIntArrayS("Custom");
            // Bonus values are stored directly into their fields, in id-then-count order for pairs
            // 1 to 5.
            this.m_BonusId1 = base.QueryInt("BonusId1");
            this.m_BonusNum1 = base.QueryInt("BonusNum1");
            this.m_BonusId2 = base.QueryInt("BonusId2");
            this.m_BonusNum2 = base.QueryInt("BonusNum2");
            this.m_BonusId3 = base.QueryInt("BonusId3");
            this.m_BonusNum3 = base.QueryInt("BonusNum3");
            this.m_BonusId4 = base.QueryInt("BonusId4");
            this.m_BonusNum4 = base.QueryInt("BonusNum4");
            this.m_BonusId5 = base.QueryInt("BonusId5");
            this.m_BonusNum5 = base.QueryInt("BonusNum5");
        }
    }
}
