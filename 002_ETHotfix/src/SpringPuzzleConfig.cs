/*
 * Holds one row of a theme table with a sequence number and a single item id/count pair, read from
 * the row by column key the first time any property is read. Each getter calls Initialize, which
 * fills the three fields through InitializeGeneratedFields and then runs base.Initialize. The
 * constructor sets m_HasBonus first, so it holds before that load.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    public class SpringPuzzleConfig : ThemeConfig
    {
        /// <summary>
        /// 序号
        /// </summary>
        protected int m_No;
        /// <summary>
        /// 道具ID1
        /// </summary>
        protected int m_BonusId1;
        /// <summary>
        /// 道具数量1
        /// </summary>
        protected int m_BonusNum1;
        #region Properties
        /// <summary>
        /// 序号
        /// </summary>
        public override int No
        {
            get
            {
                Initialize();
                return m_No;
            }
            protected set { m_No = value; }
        }
        /// <summary>
        /// 道具ID1
        /// </summary>
        public int BonusId1
        {
            get
            {
                Initialize();
                return m_BonusId1;
            }
            protected set { m_BonusId1 = value; }
        }
        /// <summary>
        /// 道具数量1
        /// </summary>
        public int BonusNum1
        {
            get
            {
                Initialize();
                return m_BonusNum1;
            }
            protected set { m_BonusNum1 = value; }
        }
        #endregion Properties

        public SpringPuzzleConfig()
        {
            m_HasBonus = true;
        }

        #region Methods
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // No uses its protected setter, and the pair is written straight to the fields. No
            // getter is read here, since that would call Initialize again before the base step
            // runs.
            No = QueryInt("No");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
        }
        #endregion Methods
    }
}
