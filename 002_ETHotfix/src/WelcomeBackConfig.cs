/*
 * Declares the WelcomeBack table and a row type that holds five bonus id and count pairs and no
 * other columns. The category gives the row type and resource path, and it assigns the static
 * Instance once the base EndInit has run. No property in the row overrides a base member. Each
 * getter calls Initialize, which on first use queries all ten columns and then returns what
 * base.Initialize returns.
 */
namespace ETHotfix
{
    using System;
    using MongoDB.Bson;
    using MongoDB.Bson.Serialization.Attributes;
    using MongoDB.Bson.Serialization.IdGenerators;
    using ETModel;

    [Config(-1073741568)]
    public class WelcomeBackConfigCategory : ThemeConfigCategory
    {
        /// <summary>
        /// Left unassigned until a category completes EndInit.
        /// </summary>
        public static WelcomeBackConfigCategory Instance;

        public override Type ConfigType
        {
            get { return typeof(WelcomeBackConfig); }
        }

        public override string ConfigFile
        {
            get { return "Theme/WelcomeBackConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
    
    public class WelcomeBackConfig: ThemeConfig
    {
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

        public int BonusId1
        {
            // The first get of any bonus column loads all ten; once the flag is set, later gets
            // return the stored value.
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

        public int BonusId5
        {
            get { Initialize(); return m_BonusId5; }
            protected set { m_BonusId5 = value; }
        }

        public int BonusNum5
        {
            get { Initialize(); return m_BonusNum5; }
            protected set { m_BonusNum5 = value; }
        }

        public WelcomeBackConfig()
        {
            // The inherited m_HasBonus flag is switched on here unconditionally, whatever values
            // the bonus columns later hold.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // Repeat calls exit here with false, leaving the fields as first read.
            if (m_Initialized == true)
                return false;
            // Initialize is an override, so a base-class call to it also reaches this column load.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// NoInlining and NoOptimization stop the JIT from inlining or optimising this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Each pair is assigned id first, then count, from column names with the same number.
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusNum4 = QueryInt("BonusNum4");
            m_BonusId5 = QueryInt("BonusId5");
            m_BonusNum5 = QueryInt("BonusNum5");

        }
    }
}
