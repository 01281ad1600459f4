/*
 * Holds one row of a theme table with loop and sequence numbers, an icon and five item id/count
 * pairs. Each property getter calls Initialize. On the first call, Initialize reads every column
 * by key through InitializeGeneratedFields and then runs base.Initialize; later calls return
 * early. Loops, No and Icon override base-class properties, while the BonusId/BonusNum pairs exist
 * only on this type, and the constructor sets m_HasBonus before any load.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    public class SpringOutingVipDailyConfig : ThemeConfig
    {
        /// <summary>
        /// 循环序号
        /// </summary>
        protected int m_Loops;
        /// <summary>
        /// 序号
        /// </summary>
        protected int m_No;
        /// <summary>
        /// 图标
        /// </summary>
        protected string m_Icon;
        /// <summary>
        /// 道具ID1
        /// </summary>
        protected int m_BonusId1;
        /// <summary>
        /// 道具数量1
        /// </summary>
        protected int m_BonusNum1;
        /// <summary>
        /// 道具ID2
        /// </summary>
        protected int m_BonusId2;
        /// <summary>
        /// 道具数量2
        /// </summary>
        protected int m_BonusNum2;
        /// <summary>
        /// 道具ID3
        /// </summary>
        protected int m_BonusId3;
        /// <summary>
        /// 道具数量3
        /// </summary>
        protected int m_BonusNum3;
        /// <summary>
        /// 道具ID4
        /// </summary>
        protected int m_BonusId4;
        /// <summary>
        /// 道具数量4
        /// </summary>
        protected int m_BonusNum4;
        /// <summary>
        /// 道具ID5
        /// </summary>
        protected int m_BonusId5;
        /// <summary>
        /// 道具数量5
        /// </summary>
        protected int m_BonusNum5;
        #region Properties
        /// <summary>
        /// 循环序号
        /// </summary>
        public override int Loops
        {
            get
            {
                // Any property read triggers the full load of all thirteen columns, so the order
                // in which properties are read makes no difference.
                Initialize();
                return m_Loops;
            }
            protected set { m_Loops = value; }
        }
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
        /// 图标
        /// </summary>
        public override string Icon
        {
            get
            {
                Initialize();
                return m_Icon;
            }
            protected set { m_Icon = value; }
        }
        /// <summary>
        /// 道具ID1
        /// </summary>
        public int BonusId1
        {
            get
            {
                // Pairs share an index, from BonusId1 with BonusNum1 through BonusId5 with
                // BonusNum5. Values are returned as read, with no check for unused slots.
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
        /// <summary>
        /// 道具ID2
        /// </summary>
        public int BonusId2
        {
            get
            {
                Initialize();
                return m_BonusId2;
            }
            protected set { m_BonusId2 = value; }
        }
        /// <summary>
        /// 道具数量2
        /// </summary>
        public int BonusNum2
        {
            get
            {
                Initialize();
                return m_BonusNum2;
            }
            protected set { m_BonusNum2 = value; }
        }
        /// <summary>
        /// 道具ID3
        /// </summary>
        public int BonusId3
        {
            get
            {
                Initialize();
                return m_BonusId3;
            }
            protected set { m_BonusId3 = value; }
        }
        /// <summary>
        /// 道具数量3
        /// </summary>
        public int BonusNum3
        {
            get
            {
                Initialize();
                return m_BonusNum3;
            }
            protected set { m_BonusNum3 = value; }
        }
        /// <summary>
        /// 道具ID4
        /// </summary>
        public int BonusId4
        {
            get
            {
                Initialize();
                return m_BonusId4;
            }
            protected set { m_BonusId4 = value; }
        }
        /// <summary>
        /// 道具数量4
        /// </summary>
        public int BonusNum4
        {
            get
            {
                Initialize();
                return m_BonusNum4;
            }
            protected set { m_BonusNum4 = value; }
        }
        /// <summary>
        /// 道具ID5
        /// </summary>
        public int BonusId5
        {
            get
            {
                Initialize();
                return m_BonusId5;
            }
            protected set { m_BonusId5 = value; }
        }
        /// <summary>
        /// 道具数量5
        /// </summary>
        public int BonusNum5
        {
            get
            {
                Initialize();
                return m_BonusNum5;
            }
            protected set { m_BonusNum5 = value; }
        }
        #endregion Properties

        public SpringOutingVipDailyConfig()
        {
            // Set during construction, so it is already in place when the first property read
            // reaches base.Initialize.
            m_HasBonus = true;
        }

        #region Methods
        public override bool Initialize()
        {
            // The early exit keeps every getter cheap after the first load. The getters ignore the
            // false return.
            if (m_Initialized)
            {
                return false;
            }
            // The columns of this class are read before base.Initialize, so they are set by the
            // time the base step runs. The method returns whatever the base returns.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// The attribute only stops the JIT from inlining or optimizing this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Loops, No and Icon go through their protected setters. None of these lines reads a
            // getter, which would call Initialize again before the base step has run.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Icon = QueryString("Icon");
            // Bonus pairs are written straight to the fields. Keys must match the column names
            // exactly, such as BonusNum3 for the third count.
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
        #endregion Methods
    }
}
