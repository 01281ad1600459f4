/*
 * Loads Activity/ActivityYMChargeConfig rows as ActivityYMChargeConfig objects and publishes the
 * category through a static Instance after EndInit. Every getter triggers a lazy Initialize, which
 * fills the seven backing fields from keyed column queries before base initialization runs, and
 * only while m_Initialized is false.
 */
using ETModel;

namespace ETHotfix
{
    [Config(1<<8 | 1<<30 | 1<<31)]
    public class ActivityYMChargeConfigCategory : ActivityConfigCategory
    {
        /// <summary>
        /// Assigned only in EndInit, so it stays null until the category has finished loading. A
        /// later category object replaces an earlier one.
        /// </summary>
        public static ActivityYMChargeConfigCategory Instance;
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;

        }

        public override System.Type ConfigType
        {
            get { return typeof(ActivityYMChargeConfig); }
        }

        public override string ConfigFile
        {
            // The table path sits under the Activity folder. The columns it holds must include
            // every key queried in InitializeGeneratedFields.
            get { return "Activity/ActivityYMChargeConfig"; }
        }
    }

    public class ActivityYMChargeConfig : ActivityConfig
	{
        /// <summary>
        /// Loops, No, Cond, Product and Name back overriding properties. The single bonus pair
        /// backs properties that exist only on this row type.
        /// </summary>
        protected int m_Loops;
        protected int m_No;
        protected int m_Cond;
        protected string m_Product;
        protected string m_Name;
        protected int m_BonusId1;
        protected int m_BonusNum1;
    
        public override int Loops
        {
            get
            {
                Initialize();
                return m_Loops;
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
        /// <summary>
        /// This row carries one bonus pair only. BonusId1 and BonusNum1 are separate columns, read
        /// independently.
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
        
        public ActivityYMChargeConfig()
        {
			// Marks the row as bonus-bearing before any data is queried.
			m_HasBonus = true;
        }
        
        public override bool Initialize()
        {
            // After m_Initialized becomes true, this returns false and no column is read again.
            // Before that, every getter call repeats the query pass.
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }
        /// <summary>
        /// Property setters assign the fields directly, so these assignments do not re-enter
        /// Initialize. Each key must equal its column name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining |System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]        private void InitializeGeneratedFields()
        {
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Cond = QueryInt("Cond");
            Product = QueryString("Product");
            Name = QueryString("Name");
            BonusId1 = QueryInt("BonusId1");
            BonusNum1 = QueryInt("BonusNum1");
            
        }
	}
}
