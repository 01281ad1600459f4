/*
 * Holds one row of a theme table with loop and sequence numbers, a condition value and four item
 * id/count pairs. Every getter calls Initialize. On the first call, Initialize reads all eleven
 * columns by key in InitializeGeneratedFields and then runs base.Initialize; after that, the early
 * return leaves the stored fields as they are. Loops, No and Cond override base-class properties,
 * while the four bonus pairs are declared only on this type.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    public class SpringPassConfig : ThemeConfig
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
        /// 领取条件
        /// </summary>
        protected int m_Cond;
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
        #region Properties
        /// <summary>
        /// 循环序号
        /// </summary>
        public override int Loops
        {
            get
            {
                // One read loads the whole row, so later reads of any other property also hit the
                // stored values.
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
        /// 领取条件
        /// </summary>
        public override int Cond
        {
            get
            {
                Initialize();
                return m_Cond;
            }
            protected set { m_Cond = value; }
        }
        /// <summary>
        /// 道具ID1
        /// </summary>
        public int BonusId1
        {
            get
            {
                // Pairs match by index, from BonusId1 with BonusNum1 up to BonusId4 with
                // BonusNum4. No value is checked or filtered here.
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
        #endregion Properties

        public SpringPassConfig()
        {
            // In place before the first property read, so base.Initialize sees it.
            m_HasBonus = true;
        }

        #region Methods
        public override bool Initialize()
        {
            // Guards against reloading. Returns false in that case and the base result otherwise.
            if (m_Initialized)
            {
                return false;
            }
            // This class's columns are read first, so these fields are set before the base step
            // begins.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// Keeps the JIT from inlining or optimizing this method; it does not change what is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Loops, No and Cond go through their protected setters, never the getters, which
            // would re-enter Initialize before base.Initialize runs.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Cond = QueryInt("Cond");
            // The bonus pairs go straight to the fields. Adding a fifth pair needs a field, a
            // property and a line here with the matching key, such as BonusId5.
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
            m_BonusId4 = QueryInt("BonusId4");
            m_BonusNum4 = QueryInt("BonusNum4");
        }
        #endregion Methods
    }
}
