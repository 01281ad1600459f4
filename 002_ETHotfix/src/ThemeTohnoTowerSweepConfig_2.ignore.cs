/*
 * Defines a row with the same eight columns and lazy loading as ThemeTohnoTowerSweepConfig, served
 * by ThemeTohnoTowerSweepConfig_2Category. Any getter calls Initialize. The first call, while
 * m_Initialized is false, reads each column through QueryInt by name into its field and then
 * returns base.Initialize.
 */
using ETModel;

namespace ETHotfix
{
    public class ThemeTohnoTowerSweepConfig_2 : ThemeConfig
    {
        protected int m_Loops;

        protected int m_No;

        protected int m_BonusId1;

        protected int m_BonusNum1;

        protected int m_BonusId2;

        protected int m_BonusNum2;

        protected int m_BonusId3;

        protected int m_BonusNum3;

        /// <summary>
        /// These overrides route base-typed reads of Loops and No through the lazy load. The
        /// setters assign directly and do not call Initialize.
        /// </summary>
        public override int Loops { get { Initialize(); return m_Loops; } protected set { m_Loops = value; } }

        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }

        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }

        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }

        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }

        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }

        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }

        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }

        /// <summary>
        /// Sets the inherited m_HasBonus flag at construction.
        /// </summary>
        public ThemeTohnoTowerSweepConfig_2()
        {
            this.m_HasBonus = true;
        }

        /// <summary>
        /// Skips loading and returns false once m_Initialized is true. Nothing in this class sets
        /// the flag before base.Initialize runs.
        /// </summary>
        public override bool Initialize()
        {
            if (this.m_Initialized)
            {
                return false;
            }

            this.InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// Only setters and fields are touched here, since any getter would re-enter Initialize.
        /// The attribute keeps the JIT from inlining or optimizing this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            this.Loops = QueryInt("Loops");
            this.No = QueryInt("No");
            this.m_BonusId1 = QueryInt("BonusId1");
            this.m_BonusNum1 = QueryInt("BonusNum1");
            this.m_BonusId2 = QueryInt("BonusId2");
            this.m_BonusNum2 = QueryInt("BonusNum2");
            this.m_BonusId3 = QueryInt("BonusId3");
            this.m_BonusNum3 = QueryInt("BonusNum3");
        }
    }
}
