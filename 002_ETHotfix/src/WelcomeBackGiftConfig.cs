/*
 * Declares the WelcomeBackGift table and a row type whose sixteen columns load lazily: Loops, No,
 * Name, Reset, Cond, Product, Price, Icon and four bonus id and count pairs. The category names
 * the row type and its resource path, and it becomes the static Instance after base.EndInit. Every
 * getter calls Initialize first. The first call reads the three text columns with QueryString and
 * the rest with QueryInt, then returns the result of base.Initialize. Eight of the properties
 * override base members, so a read through a ThemeConfig reference also starts the load.
 */
namespace ETHotfix
{
    using System;
    using MongoDB.Bson;
    using MongoDB.Bson.Serialization.Attributes;
    using MongoDB.Bson.Serialization.IdGenerators;
    using ETModel;

    [Config(-1073741568)]
    public class WelcomeBackGiftConfigCategory : ThemeConfigCategory
    {
        /// <summary>
        /// Assigned by EndInit; holds the last category to complete it.
        /// </summary>
        public static WelcomeBackGiftConfigCategory Instance;

        public override Type ConfigType
        {
            get { return typeof(WelcomeBackGiftConfig); }
        }

        public override string ConfigFile
        {
            get { return "Theme/WelcomeBackGiftConfig"; }
        }

        public override void EndInit()
        {
            // Base initialisation must return before this category is published through Instance.
            base.EndInit();
            Instance = this;
        }
    }
    
    public class WelcomeBackGiftConfig: ThemeConfig
    {
        protected int m_Loops;
        protected int m_No;
        protected string m_Name;
        protected int m_Reset;
        protected int m_Cond;
        protected string m_Product;
        protected int m_Price;
        protected string m_Icon;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        protected int m_BonusId4;
        protected int m_BonusNum4;

        public override int Loops
        {
            get { Initialize(); return m_Loops; }
            protected set { m_Loops = value; }
        }

        public override int No
        {
            get { Initialize(); return m_No; }
            protected set { m_No = value; }
        }

        /// <summary>
        /// Name, Product and Icon are the row's only string columns, all read with QueryString.
        /// </summary>
        public override string Name
        {
            get { Initialize(); return m_Name; }
            protected set { m_Name = value; }
        }

        public override int Reset
        {
            get { Initialize(); return m_Reset; }
            protected set { m_Reset = value; }
        }

        public override int Cond
        {
            get { Initialize(); return m_Cond; }
            protected set { m_Cond = value; }
        }

        public override string Product
        {
            get { Initialize(); return m_Product; }
            protected set { m_Product = value; }
        }

        /// <summary>
        /// Price is an int column read with QueryInt, like every non-string column in this row.
        /// </summary>
        public override int Price
        {
            get { Initialize(); return m_Price; }
            protected set { m_Price = value; }
        }

        public override string Icon
        {
            get { Initialize(); return m_Icon; }
            protected set { m_Icon = value; }
        }

        public int BonusId1
        {
            get { Initialize(); return m_BonusId1; }
            protected set { m_BonusId1 = value; }
        }

        public int BonusNum1
        {
            get { Initialize(); return m_BonusNum1; }
            protected set { m_BonusNum1 = value; }
        }

        public int BonusId2
        {
            get { Initialize(); return m_BonusId2; }
            protected set { m_BonusId2 = value; }
        }

        public int BonusNum2
        {
            get { Initialize(); return m_BonusNum2; }
            protected set { m_BonusNum2 = value; }
        }

        public int BonusId3
        {
            get { Initialize(); return m_BonusId3; }
            protected set { m_BonusId3 = value; }
        }

        public int BonusNum3
        {
            get { Initialize(); return m_BonusNum3; }
            protected set { m_BonusNum3 = value; }
        }

        public int BonusId4
        {
            get { Initialize(); return m_BonusId4; }
            protected set { m_BonusId4 = value; }
        }

        public int BonusNum4
        {
            get { Initialize(); return m_BonusNum4; }
            protected set { m_BonusNum4 = value; }
        }

        public WelcomeBackGiftConfig()
        {
            // Turns on the inherited m_HasBonus flag before any column is read.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // Example: a first read of Price finds the flag false, queries all sixteen columns and
            // returns base.Initialize's result. Once the flag is true, a second read returns false
            // here and reuses the fields.
            if (m_Initialized == true)
                return false;
            // Fields are filled before base.Initialize, so the base step finds the row's values
            // already in place.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// The JIT is told not to inline or optimise this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Property setters just write their backing fields, so mixing setter assignments with
            // direct field writes gives the same result.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Name = QueryString("Name");
			Reset = QueryInt("Reset");
			Cond = QueryInt("Cond");
			Product = QueryString("Product");
			Price = QueryInt("Price");
			Icon = QueryString("Icon");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusNum4 = QueryInt("BonusNum4");

        }
    }
}
