/*
 * Holds one row of a theme task table with a group, a sequence number, a task id, a condition, a
 * task argument, an icon and three item id/count pairs. Any getter calls Initialize. On the first
 * call, Initialize reads all twelve columns by key in InitializeGeneratedFields and then runs
 * base.Initialize; after that, the early return keeps the stored values. The six non-bonus
 * properties override ThemeTaskConfig members, and the bonus pairs are declared only here.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    public class SpringShopTaskConfig : ThemeTaskConfig
    {
        /// <summary>
        /// 所属组
        /// </summary>
        protected int m_Group;
        /// <summary>
        /// 序号
        /// </summary>
        protected int m_No;
        /// <summary>
        /// 任务ID
        /// </summary>
        protected int m_TaskId;
        /// <summary>
        /// 任务条件
        /// </summary>
        protected int m_Cond;
        /// <summary>
        /// 任务参数
        /// </summary>
        protected int m_TaskArg;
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
        #region Properties
        /// <summary>
        /// 所属组
        /// </summary>
        public override int Group
        {
            get
            {
                // A read of any one property loads the whole row, so the read order does not
                // matter.
                Initialize();
                return m_Group;
            }
            protected set { m_Group = value; }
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
        /// 任务ID
        /// </summary>
        public override int TaskId
        {
            get
            {
                Initialize();
                return m_TaskId;
            }
            protected set { m_TaskId = value; }
        }
        /// <summary>
        /// 任务条件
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
        /// 任务参数
        /// </summary>
        public override int TaskArg
        {
            get
            {
                Initialize();
                return m_TaskArg;
            }
            protected set { m_TaskArg = value; }
        }
        /// <summary>
        /// 图标
        /// </summary>
        public override string Icon
        {
            get
            {
                // Icon is the only string column here and is read with QueryString; the others are
                // ints.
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
                // Bonus slots pair by index, from BonusId1 with BonusNum1 up to BonusId3 with
                // BonusNum3, and are returned exactly as read.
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
        #endregion Properties

        public SpringShopTaskConfig()
        {
            // Set during construction, so it holds before the first read reaches base.Initialize.
            m_HasBonus = true;
        }

        #region Methods
        public override bool Initialize()
        {
            // Skips the reload once initialized and returns false; the getters ignore the return
            // value.
            if (m_Initialized)
            {
                return false;
            }
            // This class's columns are filled before the base step runs; the result is the base's.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// The attribute stops the JIT from inlining or optimizing this method; what it reads is
        /// unaffected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // These six values use their protected setters. A getter here would call Initialize
            // again before base.Initialize has run.
            Group = QueryInt("Group");
            No = QueryInt("No");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            TaskArg = QueryInt("TaskArg");
            Icon = QueryString("Icon");
            // Bonus pairs go straight to the fields. Keys must match the column names, such as
            // BonusId2 for the second item id.
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
        }
        #endregion Methods
    }
}
