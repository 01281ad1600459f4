/*
 * Holds one gift record built directly on ThemeConfig: identity and naming values, a reset value,
 * a condition, product, price and icon values, and five bonus id/count pairs. Every getter calls
 * Initialize first. Unless m_Initialized is set, Initialize copies each value from the base query
 * methods through InitializeGeneratedFields and then defers to base.Initialize. Most properties
 * override ThemeConfig members, while the ten bonus properties exist only here. The constructor
 * flags the record as carrying bonus data.
 */
using System.Runtime.CompilerServices;
using ETModel;
namespace ETHotfix
{
    public class CarnivalGiftConfig: ThemeConfig
    {
        /// <summary>
        /// Until a getter triggers loading, the numeric fields read 0 and the three string fields
        /// read null.
        /// </summary>
        protected int m_Loops;
        
        protected int m_No;
        
        protected string m_Name;

        protected int m_Reset;
        
        protected int m_Cond;
        
        /// <summary>
        /// One of three string values, along with Name and Icon, each filled by QueryString; all
        /// other values here are ints from QueryInt.
        /// </summary>
        protected string m_Product;
        
        protected int m_Price;
        
        protected string m_Icon;
        
        /// <summary>
        /// Five id/count pairs, one more level of nesting than the dungeon records; each id is
        /// stored next to its count, and pair n is read under the keys BonusIdn and BonusNumn.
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
        /// Each property uses the same shape: Initialize runs before the field is returned, and its
        /// bool result is discarded. The setter performs no loading, so InitializeGeneratedFields
        /// assigns through it without recursion.
        /// </summary>
        public override int Loops
        {
            get
            {
                this.Initialize();
                return this.m_Loops;
            }
            protected set
            {
                this.m_Loops = value;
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

        /// <summary>
        /// Reset overrides a ThemeConfig member, so code holding a base reference gets this loaded
        /// value.
        /// </summary>
        public override int Reset
        {
            get
            {
                this.Initialize();
                return this.m_Reset;
            }
            protected set
            {
                this.m_Reset = value;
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
        /// The bonus properties are new members rather than overrides, reachable only through a
        /// CarnivalGiftConfig reference; their fields are written directly during loading.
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
        
        public int BonusId4
        {
            get
            {
                this.Initialize();
                return this.m_BonusId4;
            }
            protected set
            {
                this.m_BonusId4 = value;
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
                this.m_BonusNum4 = value;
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
                this.m_BonusId5 = value;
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
                this.m_BonusNum5 = value;
            }
        }

        /// <summary>
        /// Sets the inherited m_HasBonus flag before anything is loaded.
        /// </summary>
        public CarnivalGiftConfig()
        {
            this.m_HasBonus = true;
        }

        /// <summary>
        /// Returns false when m_Initialized is already true and leaves the fields as they are.
        /// Otherwise it loads this class's values and then returns base.Initialize's result. This
        /// class never sets m_Initialized, so whether repeat calls reload depends on the base. If
        /// the derived load throws, base.Initialize does not run.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
                return false;
            
            this.InitializeGeneratedFields();
            return base.Initialize();
        }
        
        /// <summary>
        /// The attribute prevents JIT inlining and optimisation of this method. Each value is
        /// looked up by its key name; for example, QueryString("Product") supplies Product and
        /// QueryInt("Price") supplies Price. No getter may be read here: it would call Initialize,
        /// which, with m_Initialized still false, would restart this load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.Loops = this.QueryInt("Loops");
            this.No = this.QueryInt("No");
            this.Name = this.QueryString("Name");
            this.Reset = this.QueryInt("Reset");
            this.Cond = this.QueryInt("Cond");
            this.Product = this.QueryString("Product");
            this.Price = this.QueryInt("Price");
            this.Icon = this.QueryString("Icon");
            // From this point values are stored straight into fields instead of through setters;
            // the effect is the same, as the setters only store.
            this.m_BonusId1 = this.QueryInt("BonusId1");
            this.m_BonusNum1 = this.QueryInt("BonusNum1");
            this.m_BonusId2 = this.QueryInt("BonusId2");
            this.m_BonusNum2 = this.QueryInt("BonusNum2");
            this.m_BonusId3 = this.QueryInt("BonusId3");
            this.m_BonusNum3 = this.QueryInt("BonusNum3");
            this.m_BonusId4 = this.QueryInt("BonusId4");
            this.m_BonusNum4 = this.QueryInt("BonusNum4");
            this.m_BonusId5 = this.QueryInt("BonusId5");
            this.m_BonusNum5 = this.QueryInt("BonusNum5");
        }
    }
}
