/*
 * Holds one row of a theme task table: a sequence number, a task id, a condition, a task argument,
 * a reset value and three item id/count pairs. Every getter calls Initialize. On the first call,
 * Initialize reads all eleven columns by key through InitializeGeneratedFields and then runs
 * base.Initialize; later calls return early. The five task fields override ThemeTaskConfig
 * properties, while the bonus pairs exist only on this type. The constructor sets m_HasBonus
 * before any load.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    public class SpringPuzzleTaskConfig : ThemeTaskConfig
    {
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
        /// 任务刷新
        /// </summary>
        protected int m_Reset;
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
        /// 序号
        /// </summary>
        public override int No
        {
            get
            {
                // The first read of any property loads the full row; afterwards this is only the
                // m_Initialized check.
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
                // TaskId, Cond, TaskArg and Reset are plain ints taken as read; this class puts no
                // range on them.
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
        /// 任务刷新
        /// </summary>
        public override int Reset
        {
            get
            {
                Initialize();
                return m_Reset;
            }
            protected set { m_Reset = value; }
        }
        /// <summary>
        /// 道具ID1
        /// </summary>
        public int BonusId1
        {
            get
            {
                // Slots pair by index, from BonusId1 with BonusNum1 through BonusId3 with
                // BonusNum3.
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

        public SpringPuzzleTaskConfig()
        {
            // Set in the constructor, so it is in place before base.Initialize runs on the first
            // read.
            m_HasBonus = true;
        }

        #region Methods
        public override bool Initialize()
        {
            // Returns false once loaded; the getters ignore that result.
            if (m_Initialized)
            {
                return false;
            }
            // This class's columns are read before the base step, and the caller gets the base
            // result.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// Stops the JIT from inlining or optimizing this method; the values read do not change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // The task fields go through protected setters, not getters, since a getter would call
            // Initialize again before base.Initialize has run.
            No = QueryInt("No");
            TaskId = QueryInt("TaskId");
            Cond = QueryInt("Cond");
            TaskArg = QueryInt("TaskArg");
            Reset = QueryInt("Reset");
            // Bonus values are stored straight into the fields. Each key string must equal the
            // column name.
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
