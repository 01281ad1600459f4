/*
 * Declares the WelcomeBackShop table and a row type with twelve lazily read columns, including a
 * Tips string, a Group number and the two cost arrays CostItems and CostNums. The category gives
 * the row type and resource path, and it assigns itself to the static Instance after the base
 * EndInit. Each getter calls Initialize. Its first run queries every column, reading the arrays
 * through QueryIntArrayS, and then returns what base.Initialize returns.
 */
namespace ETHotfix
{
    using System;
    using MongoDB.Bson;
    using MongoDB.Bson.Serialization.Attributes;
    using MongoDB.Bson.Serialization.IdGenerators;
    using ETModel;

    [Config(-1073741568)]
    public class WelcomeBackShopConfigCategory : ThemeConfigCategory
    {
        /// <summary>
        /// Assigned only after base.EndInit has returned; a later EndInit replaces it.
        /// </summary>
        public static WelcomeBackShopConfigCategory Instance;

        public override Type ConfigType
        {
            get { return typeof(WelcomeBackShopConfig); }
        }

        public override string ConfigFile
        {
            get { return "Theme/WelcomeBackShopConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
    
    public class WelcomeBackShopConfig: ThemeConfig
    {
        protected int m_Loops;
        protected int m_No;
        protected int m_Worth;
        protected string m_Tips;
        protected int m_Group;
        protected int m_Reset;
        protected int m_Cond;
        protected string m_Icon;
        protected int[] m_CostItems;
        protected int[] m_CostNums;
        protected int m_BonusId1;
        protected int m_BonusNum1;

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

        public override int Worth
        {
            get { Initialize(); return m_Worth; }
            protected set { m_Worth = value; }
        }

        /// <summary>
        /// Tips and Icon are the two string columns, read with QueryString.
        /// </summary>
        public override string Tips
        {
            get { Initialize(); return m_Tips; }
            protected set { m_Tips = value; }
        }

        public override int Group
        {
            get { Initialize(); return m_Group; }
            protected set { m_Group = value; }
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

        public override string Icon
        {
            get { Initialize(); return m_Icon; }
            protected set { m_Icon = value; }
        }

        public override int[] CostItems
        {
            // The getter returns the stored array itself, so writes to its elements change this
            // row for every later reader.
            get { Initialize(); return m_CostItems; }
            protected set { m_CostItems = value; }
        }

        public override int[] CostNums
        {
            get { Initialize(); return m_CostNums; }
            protected set { m_CostNums = value; }
        }

        /// <summary>
        /// BonusId1 and BonusNum1 do not override base members, unlike the cost arrays, so they
        /// need a WelcomeBackShopConfig reference.
        /// </summary>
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

        public WelcomeBackShopConfig()
        {
            // Sets the inherited m_HasBonus flag as the row is constructed.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // Example: the first get of CostNums queries all twelve columns and then calls
            // base.Initialize. Once the flag is true, a second get returns the same stored array
            // without a new query.
            if (m_Initialized == true)
                return false;
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// Neither inlined nor optimised by the JIT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            Loops = QueryInt("Loops");
            No = QueryInt("No");
			Worth = QueryInt("Worth");
			Tips = QueryString("Tips");
			Group = QueryInt("Group");
			Reset = QueryInt("Reset");
			Cond = QueryInt("Cond");
			Icon = QueryString("Icon");
			CostItems = QueryIntArrayS("CostItems");
			CostNums = QueryIntArrayS("CostNums");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");

        }
    }
}
