/*
 * Holds one row of another numbered new-hero-supply theme table, with the same ten integer columns
 * as the 1130 variant. ThemeNewHeroSupplyConfig_1150Category names this class as its row type.
 * Each property getter first calls Initialize, which on its first run reads every column with
 * QueryInt and then defers to ThemeConfig. Loops, No, Cond and Worth override base members so
 * generic theme code can read them. The constructor marks rows of this type as having a bonus by
 * setting m_HasBonus.
 */
using ETModel;

namespace ETHotfix
{
    public class ThemeNewHeroSupplyConfig_1150 : ThemeConfig
    {
        /// <summary>
        /// These are raw backing fields. Until Initialize has run they hold the default 0, which is
        /// why the public getters always call Initialize first.
        /// </summary>
        protected int m_Loops;
		protected int m_No;
		protected int m_Cond;
		protected int m_Worth;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
        /// <summary>
        /// The getter loads the whole row on first use. The protected setter exists so
        /// InitializeGeneratedFields can assign through the property without loading again.
        /// </summary>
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
        /// <summary>
        /// There are three fixed id and count slots, each read from its own numbered column. No
        /// array or loop ties them together, so adding a fourth slot means adding a field, a
        /// property and a QueryInt line.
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
        public ThemeNewHeroSupplyConfig_1150()
        {
			m_HasBonus = true;
        }

        /// <summary>
        /// This guard makes the method idempotent: a second call returns false without touching the
        /// fields. On the first call the fields are filled before base.Initialize, and its return
        /// value is passed back.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Only setters and fields are written here, because a getter would call Initialize
            // re-entrantly. Each string key is the column name read from the table, independent of
            // the property name.
            Loops = QueryInt("Loops");
			No = QueryInt("No");
			Cond = QueryInt("Cond");
			Worth = QueryInt("Worth");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
        }
    }
}
