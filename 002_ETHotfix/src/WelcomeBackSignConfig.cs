/*
 * Declares the WelcomeBackSign table and a row type with eleven lazily read integer columns: No
 * and five bonus id and count pairs. The category reports the row type and resource path, and
 * EndInit publishes it through the static Instance after the base class has finished. On a row,
 * the first property get calls Initialize, which queries every column with QueryInt and then
 * returns base.Initialize's result. Once the flag is set, later calls return false.
 */
namespace ETHotfix
{
    using System;
    using MongoDB.Bson;
    using MongoDB.Bson.Serialization.Attributes;
    using MongoDB.Bson.Serialization.IdGenerators;
    using ETModel;

    [Config(-1073741568)]
    public class WelcomeBackSignConfigCategory : ThemeConfigCategory
    {
        /// <summary>
        /// Set by EndInit only after base.EndInit returns.
        /// </summary>
        public static WelcomeBackSignConfigCategory Instance;

        public override Type ConfigType
        {
            get { return typeof(WelcomeBackSignConfig); }
        }

        public override string ConfigFile
        {
            get { return "Theme/WelcomeBackSignConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
    
    public class WelcomeBackSignConfig: ThemeConfig
    {
        protected int m_No;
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
        /// No is the only overriding property in this row, so it is the only column a ThemeConfig
        /// reference can read directly.
        /// </summary>
        public override int No
        {
            get { Initialize(); return m_No; }
            protected set { m_No = value; }
        }

        public int BonusId1
        {
            // Any bonus getter loads all eleven columns on its first call, not just its own.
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

        public WelcomeBackSignConfig()
        {
            // The inherited m_HasBonus flag is set before any column is queried.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // Example: reading BonusNum3 first runs all eleven queries and base.Initialize. After
            // the flag is set, this check returns false and the fields keep their first values.
            if (m_Initialized == true)
                return false;
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// Prevents the JIT from inlining or optimising this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            No = QueryInt("No");
            // Pairs are read in order 1 to 5, id before count.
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
