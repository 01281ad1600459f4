/*
 * Loads fireworks mini-game tasks. The category is registered for ClientH, ClientM and Game and
 * exposes itself through a static Instance once EndInit completes. Each row stores a group, a task
 * id, a completion target and three reward id/count pairs. Group, TaskId and Cond override
 * ThemeTaskConfig members. The first getter call runs Initialize, which reads all nine values from
 * the row at once, and later calls return the cached fields.
 */
using System;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// The three AppType values are joined with bitwise OR and cast to int, so one attribute
    /// argument covers all of them.
    /// </summary>
    [ETModel.Config((int)(ETModel.AppType.ClientH | ETModel.AppType.ClientM | ETModel.AppType.Game))]
    public class FireworksMiniGameTaskConfigCategory : ThemeTaskConfigCategory
    {
        public static FireworksMiniGameTaskConfigCategory Instance;
        public override Type ConfigType => typeof(FireworksMiniGameTaskConfig);
        public override string ConfigFile => "Theme/FireworksMiniGameTaskConfig";
        /// <summary>
        /// Instance is assigned only after base.EndInit returns. So it is null before the first
        /// load, and afterwards it refers to the last category whose EndInit completed.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }

    }

    public class FireworksMiniGameTaskConfig : ThemeTaskConfig
    {
        //配置属性
        protected int m_Group;
        protected int m_TaskId;
        protected int m_Cond;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;

        /// <summary>
        /// 所属类型
        /// </summary>
        public override int Group
        {
            get
            {
                Initialize();
                return m_Group;
            }
            protected set
            {
                m_Group = value;
            }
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
            protected set
            {
                m_TaskId = value;
            }
        }
        /// <summary>
        /// 完成目标
        /// </summary>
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
        /// <summary>
        /// 奖励id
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
        /// <summary>
        /// 奖品数
        /// </summary>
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
        /// <summary>
        /// 奖励id
        /// </summary>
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
        /// <summary>
        /// 奖品数
        /// </summary>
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
        /// <summary>
        /// 奖励id
        /// </summary>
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
        /// <summary>
        /// 奖品数
        /// </summary>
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
        /// <summary>
        /// The constructor sets m_HasBonus to true for these task rows.
        /// </summary>
        public FireworksMiniGameTaskConfig()
        {
            m_HasBonus = true;
        }
        /// <summary>
        /// Once m_Initialized is true this returns false without rereading anything. The first call
        /// fills the nine fields and returns base.Initialize's result.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }

            //给变量赋值
            InitializeGeneratedFields();

            return base.Initialize();
        }

        /// <summary>
        /// 给变量赋值
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
        {
            // Setters used here only assign, and the bonus fields are written directly. Reading a
            // getter instead would call Initialize again before base.Initialize runs.
            Group = QueryInt("Group");
            TaskId = QueryInt("TaskId");
            // Cond is stored as queried, with no range check, and the three reward pairs follow in
            // id-then-count order.
            Cond = QueryInt("Cond");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
        }

    }
}
