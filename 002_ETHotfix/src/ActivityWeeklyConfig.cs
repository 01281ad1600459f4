/*
 * Turns each row of the Activity/ActivityWeeklyConfig table into a typed object and exposes the
 * whole table through a category with a static handle. ActivityWeeklyConfigCategory tells its base
 * category which row class to build and which file to load, then publishes itself through Instance
 * at the end of EndInit. Each ActivityWeeklyConfig row loads lazily: every property getter first
 * calls Initialize. While m_Initialized is false, Initialize copies each column into an m_ backing
 * field through the protected setters and then hands off to base.Initialize. The setters write the
 * fields directly, so the load pass never calls Initialize again.
 */
using ETModel;

namespace ETHotfix
{
    [Config(1<<8 | 1<<30 | 1<<31)]
    public class ActivityWeeklyConfigCategory : ActivityConfigCategory
    {
        /// <summary>
        /// Null until EndInit runs on a category object. If more than one
        /// ActivityWeeklyConfigCategory finishes EndInit, the last one to finish replaces the
        /// earlier one here.
        /// </summary>
        public static ActivityWeeklyConfigCategory Instance;
        public override void EndInit()
        {
            // base.EndInit() runs before Instance is assigned, so the category is published only
            // after its base has finished its own end-of-load work.
            base.EndInit();
            Instance = this;

        }

        /// <summary>
        /// Row class the base category creates for each entry. It is paired with ConfigFile below,
        /// and the columns in that file must match the keys queried in InitializeGeneratedFields.
        /// </summary>
        public override System.Type ConfigType
        {
            get { return typeof(ActivityWeeklyConfig); }
        }

        /// <summary>
        /// Relative table path for this category. Changing it without matching column names breaks
        /// the keyed queries further down.
        /// </summary>
        public override string ConfigFile
        {
            get { return "Activity/ActivityWeeklyConfig"; }
        }
    }

    public class ActivityWeeklyConfig : ActivityConfig
	{
        /// <summary>
        /// Backing fields are written only by InitializeGeneratedFields, through the protected
        /// setters. Until that pass runs they hold C# defaults: 0 for ints and null for strings.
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
        protected int m_UnitUpPackType;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
    
        /// <summary>
        /// Each getter calls Initialize and then returns its field. The first read of any column
        /// therefore loads all of them, and a read made before loading still returns a filled
        /// value.
        /// </summary>
        public override int Sort
        {
            get
            {
                Initialize();
                return m_Sort;
            }
            // The setters are protected, so code outside the class hierarchy can only read the
            // loaded values.
            protected set
            {
                m_Sort = value;
            }
        }
        public override int No
        {
            get
            {
                Initialize();
                return m_No;
            }
            protected set
            {
                m_No = value;
            }
        }
        public override int Cond
        {
            get
            {
                Initialize();
                return m_Cond;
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
                Initialize();
                return m_UnlockType;
            }
            protected set
            {
                m_UnlockType = value;
            }
        }
        public override int UnlockValue
        {
            get
            {
                Initialize();
                return m_UnlockValue;
            }
            protected set
            {
                m_UnlockValue = value;
            }
        }
        public override string Product
        {
            get
            {
                Initialize();
                return m_Product;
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
                Initialize();
                return m_Price;
            }
            protected set
            {
                m_Price = value;
            }
        }
        public override int Worth
        {
            get
            {
                Initialize();
                return m_Worth;
            }
            protected set
            {
                m_Worth = value;
            }
        }
        public override string Tips
        {
            get
            {
                Initialize();
                return m_Tips;
            }
            protected set
            {
                m_Tips = value;
            }
        }
        public override string Name
        {
            get
            {
                Initialize();
                return m_Name;
            }
            protected set
            {
                m_Name = value;
            }
        }
        public override string Icon
        {
            get
            {
                Initialize();
                return m_Icon;
            }
            protected set
            {
                m_Icon = value;
            }
        }
        /// <summary>
        /// UnitUpPackType and the BonusIdN/BonusNumN properties are declared without override, so
        /// they are members of this row type itself and are not overrides of base members like the
        /// properties above.
        /// </summary>
        public int UnitUpPackType
        {
            get
            {
                Initialize();
                return m_UnitUpPackType;
            }
            protected set
            {
                m_UnitUpPackType = value;
            }
        }
        /// <summary>
        /// Bonuses come as three id/count pairs, BonusId1 with BonusNum1 through BonusId3 with
        /// BonusNum3. Each value is its own column and is read on its own, so nothing here ties an
        /// id to a count.
        /// </summary>
        public int BonusId1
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
        public int BonusNum1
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
        public int BonusId2
        {
            get
            {
                Initialize();
                return m_BonusId2;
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
                Initialize();
                return m_BonusNum2;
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
                Initialize();
                return m_BonusId3;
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
                Initialize();
                return m_BonusNum3;
            }
            protected set
            {
                m_BonusNum3 = value;
            }
        }
        
        public ActivityWeeklyConfig()
        {
			// Set in the constructor, before any column is read, so the inherited flag is already
			// true on a newly built row.
			m_HasBonus = true;
        }
        
        /// <summary>
        /// Trace: on the first call with m_Initialized false, it runs the query pass and returns
        /// whatever base.Initialize() returns. Once m_Initialized is true, every later call returns
        /// false and leaves the fields as they are. This class only reads the flag.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            // Columns are copied before base.Initialize() runs, so any base logic that runs there
            // already sees this row's values through the overridden properties.
            InitializeGeneratedFields();
            return base.Initialize();
        }
        /// <summary>
        /// The attribute tells the JIT neither to inline nor to optimize this method. Each string
        /// key must match a column name in the table exactly, so renaming a column means changing
        /// its key here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining |System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]        private void InitializeGeneratedFields()
        {
            Sort = QueryInt("Sort");
            No = QueryInt("No");
            Cond = QueryInt("Cond");
            UnlockType = QueryInt("UnlockType");
            UnlockValue = QueryInt("UnlockValue");
            Product = QueryString("Product");
            Price = QueryInt("Price");
            Worth = QueryInt("Worth");
            Tips = QueryString("Tips");
            Name = QueryString("Name");
            Icon = QueryString("Icon");
            UnitUpPackType = QueryInt("UnitUpPackType");
            BonusId1 = QueryInt("BonusId1");
            BonusNum1 = QueryInt("BonusNum1");
            BonusId2 = QueryInt("BonusId2");
            BonusNum2 = QueryInt("BonusNum2");
            BonusId3 = QueryInt("BonusId3");
            BonusNum3 = QueryInt("BonusNum3");
            
        }
	}
}
