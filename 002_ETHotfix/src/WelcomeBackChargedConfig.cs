/*
 * Declares the WelcomeBackCharged table and a row type with eleven lazily read columns: Loops, No,
 * Cond and four bonus id and count pairs. Category loading ends in EndInit, which finishes the
 * base work and then stores this category in the static Instance. On a row, any property get calls
 * Initialize. The first call reads every column through QueryInt and returns the result of
 * base.Initialize; calls after the flag is set return false immediately.
 */
namespace ETHotfix
{
    using System;
    using MongoDB.Bson;
    using MongoDB.Bson.Serialization.Attributes;
    using MongoDB.Bson.Serialization.IdGenerators;
    using ETModel;

    [Config(-1073741568)]
    public class WelcomeBackChargedConfigCategory : ThemeConfigCategory
    {
        public static WelcomeBackChargedConfigCategory Instance;

        public override Type ConfigType
        {
            get { return typeof(WelcomeBackChargedConfig); }
        }

        public override string ConfigFile
        {
            get { return "Theme/WelcomeBackChargedConfig"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Instance is not assigned until the base initialisation has returned.
            Instance = this;
        }
    }
    
    public class WelcomeBackChargedConfig: ThemeConfig
    {
        protected int m_Loops;
        protected int m_No;
        protected int m_Cond;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        protected int m_BonusId4;
        protected int m_BonusNum4;

        /// <summary>
        /// Loops overrides a base member, so reading it through a ThemeConfig reference also
        /// triggers this row's load.
        /// </summary>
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

        public override int Cond
        {
            get { Initialize(); return m_Cond; }
            protected set { m_Cond = value; }
        }

        /// <summary>
        /// Four numbered pairs, read in pair order by InitializeGeneratedFields.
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

        public WelcomeBackChargedConfig()
        {
            // Sets the inherited m_HasBonus flag at construction, before any column has been
            // queried.
            m_HasBonus = true;
        }

        public override bool Initialize()
        {
            // Example: the first access of BonusNum2 meets a false flag, reads all eleven columns
            // and calls base.Initialize. A later access finds the flag true and goes straight to
            // returning the field.
            if (m_Initialized == true)
                return false;
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Setting Loops through its property and setting m_BonusId1 directly are equivalent
            // here, because each setter only writes its field.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
			Cond = QueryInt("Cond");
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
