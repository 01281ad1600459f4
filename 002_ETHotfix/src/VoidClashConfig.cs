/*
 * Declares the VoidClash shop table and its row type, and each row reads its values lazily. The
 * category reports the row type and the resource path. It publishes itself through the static
 * Instance once the base EndInit has returned. A row loads its twelve columns on the first
 * property get: each getter calls Initialize, which fills the fields with QueryInt, QueryString
 * and QueryIntArrayS and then defers to the base class. Once m_Initialized is true, later gets
 * return the stored fields directly.
 */
namespace ETHotfix
{
    using System;
    using MongoDB.Bson;
    using MongoDB.Bson.Serialization.Attributes;
    using MongoDB.Bson.Serialization.IdGenerators;
    using ETModel;

    [Config(-1073741568)]
    public class VoidClashShopConfigCategory : ThemeConfigCategory
    {
        /// <summary>
        /// Assigned in EndInit after the base load completes; a second category reaching EndInit
        /// would replace the first.
        /// </summary>
        public static VoidClashShopConfigCategory Instance;

        public override Type ConfigType
        {
            get { return typeof(VoidClashShopConfig); }
        }

        public override string ConfigFile
        {
            get { return "Theme/VoidClashShopConfig"; }
        }

        public override void EndInit()
        {
            // Runs before Instance is assigned, so if the base load throws, Instance is not
            // updated.
            base.EndInit();
            Instance = this;
        }
    }
    
    public class VoidClashShopConfig: ThemeConfig
    {
        protected int m_No;
        protected int m_Loops;
        protected int m_BuyLimet;
        protected int m_BuyLimetValue;
        protected int m_Worth;
        protected int m_Reset;
        protected int m_Cond;
        protected string m_Icon;
        protected int[] m_CostItems;
        protected int[] m_CostNums;
        protected int m_BonusId1;
        protected int m_BonusNum1;

        public override int No
        {
            // Reading any property loads the whole row, not just this column; after the first
            // load, Initialize returns false and the field is returned as stored.
            get { Initialize(); return m_No; }
            protected set { m_No = value; }
        }

        public override int Loops
        {
            get { Initialize(); return m_Loops; }
            protected set { m_Loops = value; }
        }

        public int BuyLimet
        {
            get { Initialize(); return m_BuyLimet; }
            protected set { m_BuyLimet = value; }
        }

        public int BuyLimetValue
        {
            get { Initialize(); return m_BuyLimetValue; }
            protected set { m_BuyLimetValue = value; }
        }

        public override int Worth
        {
            get { Initialize(); return m_Worth; }
            protected set { m_Worth = value; }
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
            // Returns the stored array itself, so writing into it changes this row for every later
            // reader.
            get { Initialize(); return m_CostItems; }
            protected set { m_CostItems = value; }
        }

        public override int[] CostNums
        {
            get { Initialize(); return m_CostNums; }
            protected set { m_CostNums = value; }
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

        public VoidClashShopConfig()
        {
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // Example: the first read of Worth finds the flag false and queries all twelve
            // columns; once the flag is true, later calls return false at once. This class never
            // sets the flag itself.
            if (m_Initialized == true)
                return false;
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            No = QueryInt("No");
            Loops = QueryInt("Loops");
            m_BuyLimet = QueryInt("BuyLimet");
            m_BuyLimetValue = QueryInt("BuyLimetValue");
			Worth = QueryInt("Worth");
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
