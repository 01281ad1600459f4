/*
 * Loads the fireworks pass reward table. The category is registered for ClientH, ClientM and Game,
 * points at Theme/FireworksPassConfig and stores itself in a static Instance after EndInit. Each
 * row holds Loops, No and Cond, which override ThemeConfig members, plus four reward id/count
 * pairs. All eleven values are read from the row the first time any getter calls Initialize, and
 * later reads return the stored fields.
 */
using System;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// The AppType values are OR-ed and cast to int for the attribute's single argument.
    /// </summary>
    [ETModel.Config((int)(ETModel.AppType.ClientH | ETModel.AppType.ClientM | ETModel.AppType.Game))]
    public class FireworksPassConfigCategory : ThemeConfigCategory
    {
        public static FireworksPassConfigCategory Instance;
        public override Type ConfigType => typeof(FireworksPassConfig);
        public override string ConfigFile => "Theme/FireworksPassConfig";
        public override void EndInit()
        {
            // base.EndInit completes before Instance is set, so Instance is null until then and is
            // replaced on any later EndInit.
            base.EndInit();
            Instance = this;
        }

    }

    public class FireworksPassConfig : ThemeConfig
    {
        //配置属性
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
        /// 所属类型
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

        /// <summary>
        /// 编号
        /// </summary>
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
        /// <summary>
        /// 完成目标(1-12),对应任务表中减1后的组别编号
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
        /// 奖励id1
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
        /// 奖励数量1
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
        /// 奖励id2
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
        /// 奖励数量2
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
        /// 奖励id3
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
        /// 奖励数量3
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
        /// 奖励id4
        /// </summary>
        public int BonusId4
        {
            get
            {
                Initialize();
                return m_BonusId4;
            }
            protected set
            {
                m_BonusId4 = value;
            }
        }
        /// <summary>
        /// 奖励数量4
        /// </summary>
        public int BonusNum4
        {
            get
            {
                Initialize();
                return m_BonusNum4;
            }
            protected set
            {
                m_BonusNum4 = value;
            }
        }
        /// <summary>
        /// The constructor sets m_HasBonus to true for pass rows.
        /// </summary>
        public FireworksPassConfig()
        {
            m_HasBonus = true;
        }
        /// <summary>
        /// Returns false and leaves the fields alone once m_Initialized is true. On the first call
        /// it loads all eleven values, then returns base.Initialize's result.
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
            // Loops, No and Cond are assigned through protected setters that only store the value,
            // and the rewards are written straight to fields. No getter is read here, because one
            // would re-enter Initialize mid-load. The MethodImpl flags keep this method from being
            // inlined or optimized.
            Loops = QueryInt("Loops");
            No = QueryInt("No");
            Cond = QueryInt("Cond");
            // Only four reward slots exist here, one fewer than the gift and rank rows. Each slot
            // is read as id then count.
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
