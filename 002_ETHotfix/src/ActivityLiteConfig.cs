/*
 * Holds one row of the lite activity table: ordering, condition, unlock, product and price values,
 * display strings, and three BonusId/BonusNum pairs. Every getter calls Initialize. Unlike the
 * other rows here, this one reads all seventeen columns inline inside Initialize, with no separate
 * helper, and assigns every value, bonuses included, through the protected setters before calling
 * the base Initialize. The setters only assign, so none of these writes starts loading again.
 */
namespace ETHotfix
{
    
    public class ActivityLiteConfig : ActivityConfig
    {
        public override int Sort
        {
            get
            {
                // Reading any property loads the whole row the first time. Each later read only
                // passes the early return in Initialize.
                this.Initialize();
                return this.m_Sort;
            }
            protected set
            {
                this.m_Sort = value;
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
                this.m_No = value;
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
                this.m_Cond = value;
            }
        }
        
        /// <summary>
        /// UnlockType and UnlockValue are read as two separate integer columns and stored as they
        /// are.
        /// </summary>
        public override int UnlockType
        {
            get
            {
                this.Initialize();
                return this.m_UnlockType;
            }
            protected set
            {
                this.m_UnlockType = value;
            }
        }
        
        public override int UnlockValue
        {
            get
            {
                this.Initialize();
                return this.m_UnlockValue;
            }
            protected set
            {
                this.m_UnlockValue = value;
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
                this.m_Product = value;
            }
        }
        
        /// <summary>
        /// Price and Worth are plain integers copied from their columns. Nothing here relates them
        /// to each other or checks their range.
        /// </summary>
        public override int Price
        {
            get
            {
                this.Initialize();
                return this.m_Price;
            }
            protected set
            {
                this.m_Price = value;
            }
        }
        
        public override int Worth
        {
            get
            {
                this.Initialize();
                return this.m_Worth;
            }
            protected set
            {
                this.m_Worth = value;
            }
        }
        
        /// <summary>
        /// Tips, Name and Icon come from QueryString and stay null until loaded.
        /// </summary>
        public override string Tips
        {
            get
            {
                this.Initialize();
                return this.m_Tips;
            }
            protected set
            {
                this.m_Tips = value;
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
                this.m_Name = value;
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
                this.m_Icon = value;
            }
        }
        
        /// <summary>
        /// The bonus properties are declared without override, so they are reachable only through
        /// ActivityLiteConfig, not through an ActivityConfig reference.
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
        
        /// <summary>
        /// These fields keep their C# defaults (0 for ints, null for strings) until the first
        /// Initialize pass.
        /// </summary>
        protected int m_Sort;
        
        protected int m_No;
        
        protected int m_Cond;
        
        protected int m_UnlockType;
        
        protected int m_UnlockValue;
        
        protected string m_Product;
        
        protected int m_Price;
        
        protected int m_Worth;
        
        protected string m_Tips;
        
        protected string m_Name;
        
        protected string m_Icon;
        
        protected int m_BonusId1;
        
        protected int m_BonusNum1;
        
        protected int m_BonusId2;
        
        protected int m_BonusNum2;
        
        protected int m_BonusId3;
        
        protected int m_BonusNum3;
        
        public ActivityLiteConfig()
        {
            // Flags this row as carrying bonus columns, matching the three BonusId/BonusNum pairs
            // read in Initialize.
            this.m_HasBonus = true;
        }
        
        public override bool Initialize()
        {
            // A row already marked as loaded returns false without reading anything. This override
            // never sets m_Initialized itself.
            if (this.m_Initialized)
            {
                return false;
            }
            // Only setters are used from here to the base call. Reading a getter instead would
            // call Initialize again while m_Initialized is still false and recurse.
            this.Sort = this.QueryInt("Sort");
            this.No = this.QueryInt("No");
            this.Cond = this.QueryInt("Cond");
            this.UnlockType = this.QueryInt("UnlockType");
            this.UnlockValue = this.QueryInt("UnlockValue");
            this.Product = this.QueryString("Product");
            this.Price = this.QueryInt("Price");
            this.Worth = this.QueryInt("Worth");
            this.Tips = this.QueryString("Tips");
            this.Name = this.QueryString("Name");
            this.Icon = this.QueryString("Icon");
            // Unlike the other rows, which write bonus fields directly, this one sets its bonus
            // values through the protected setters. Those only assign, so the result is the same.
            this.BonusId1 = this.QueryInt("BonusId1");
            this.BonusNum1 = this.QueryInt("BonusNum1");
            this.BonusId2 = this.QueryInt("BonusId2");
            this.BonusNum2 = this.QueryInt("BonusNum2");
            this.BonusId3 = this.QueryInt("BonusId3");
            this.BonusNum3 = this.QueryInt("BonusNum3");
            // The value returned comes entirely from the base Initialize on this path. The early
            // return above yields false.
            return base.Initialize();
        }
    }
}
