/*
 * Loads fireworks draw tasks. The category is registered for ClientH, ClientM and Game and exposes
 * itself through a static Instance once loading ends. The row class holds a group, a task id, a
 * completion target and three reward id/count pairs. Group, TaskId and Cond override
 * ThemeTaskConfig members, so code holding the base type reads the values loaded here. All nine
 * values are read from the row in one pass the first time any getter calls Initialize.
 */
using System;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// The three AppType values are combined with bitwise OR and cast to int for the attribute's
    /// single argument.
    /// </summary>
    [ETModel.Config((int)(ETModel.AppType.ClientH | ETModel.AppType.ClientM | ETModel.AppType.Game))]
    public class FireworksDrawTaskConfigCategory : ThemeTaskConfigCategory
    {
        public static FireworksDrawTaskConfigCategory Instance;
        public override Type ConfigType => typeof(FireworksDrawTaskConfig);
        public override string ConfigFile => "Theme/FireworksDrawTaskConfig";
        /// <summary>
        /// Calls base.EndInit before publishing Instance. So Instance is null until the first load
        /// finishes, and afterwards it points at the most recent category to complete EndInit.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }

    }

    public class FireworksDrawTaskConfig : ThemeTaskConfig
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
        /// The constructor sets m_HasBonus to true, matching the other reward-carrying rows.
        /// </summary>
        public FireworksDrawTaskConfig()
        {
            m_HasBonus = true;
        }
        /// <summary>
        /// Returns false and changes nothing once m_Initialized is true. On the first call it fills
        /// all nine fields, then defers to base.Initialize for the result.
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
            // The three overridden members are set through setters that only assign, and the bonus
            // fields directly. Reading any getter here would call Initialize again before
            // base.Initialize has run.
            Group = QueryInt("Group");
            TaskId = QueryInt("TaskId");
            // Cond is kept exactly as queried; no range or sign check is applied to the completion
            // target.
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
