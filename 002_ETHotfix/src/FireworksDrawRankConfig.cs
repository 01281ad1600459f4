/*
 * Loads fireworks draw rank rewards in two parts. One is a category that names its row type and
 * table file and publishes itself through a static Instance. The other is a row class holding a
 * group, a Max/Min rank span and five reward id/count pairs. The category is registered for the
 * ClientH and Rank app types through its Config attribute. Each row fills all thirteen values on
 * its first property read through Initialize, then serves the cached fields.
 */
using System;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// The two AppType values are combined with bitwise OR and cast to int, so the attribute
    /// receives one combined value covering both.
    /// </summary>
    [ETModel.Config((int)(ETModel.AppType.ClientH | ETModel.AppType.Rank))]
    public class FireworksDrawRankConfigCategory : RankGroupBonusConfigCategory
    {
        /// <summary>
        /// Assigned only at the end of EndInit. It stays null until the first load completes and is
        /// replaced if EndInit runs again.
        /// </summary>
        public static FireworksDrawRankConfigCategory Instance;
        public override Type ConfigType => typeof(FireworksDrawRankConfig);
        public override string ConfigFile => "Theme/FireworksDrawRankConfig";
        public override void EndInit()
        {
            // base.EndInit runs first, so Instance is published only after the base category has
            // finished; if base.EndInit throws, Instance keeps its earlier value.
            base.EndInit();
            Instance = this;
        }

    }

    public class FireworksDrawRankConfig : RankBonusConfig
    {
        //配置属性
        protected int m_Group;
        protected int m_Max;
        protected int m_Min;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        protected int m_BonusId4;
        protected int m_BonusNum4;
        protected int m_BonusId5;
        protected int m_BonusNum5;

        /// <summary>
        /// 活动编号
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
        /// 排名排名最大值如10000
        /// </summary>
        public override int Max
        {
            get
            {
                Initialize();
                return m_Max;
            }
            protected set
            {
                m_Max = value;
            }
        }
        /// <summary>
        /// 排名排名最小值如1
        /// </summary>
        public override int Min
        {
            get
            {
                Initialize();
                return m_Min;
            }
            protected set
            {
                m_Min = value;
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
        /// 奖励数量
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
        /// 奖励数量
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
        /// 奖励数量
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
        /// 奖励id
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
        /// 奖励数量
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
        /// 奖励id
        /// </summary>
        public int BonusId5
        {
            get
            {
                Initialize();
                return m_BonusId5;
            }
            protected set
            {
                m_BonusId5 = value;
            }
        }
        /// <summary>
        /// 奖励数量
        /// </summary>
        public int BonusNum5
        {
            get
            {
                Initialize();
                return m_BonusNum5;
            }
            protected set
            {
                m_BonusNum5 = value;
            }
        }
        /// <summary>
        /// Sets m_HasBonus to true, as the other reward-carrying rows in this set do.
        /// </summary>
        public FireworksDrawRankConfig()
        {
            m_HasBonus = true;
        }
        /// <summary>
        /// Runs the field loader only while m_Initialized is false. A repeated call returns false
        /// at once, and the first call returns base.Initialize's result after the fields are set.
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
            // Group, Max and Min go through their protected setters, which just store the value,
            // and the reward pairs go straight to fields. Neither path reads a getter, which would
            // re-enter Initialize mid-load. The MethodImpl flags keep this method as a separate,
            // unoptimized call.
            Group = QueryInt("Group");
            Max = QueryInt("Max");
            Min = QueryInt("Min");
            // Reward slots 1 to 5 are loaded in id-then-count order. Each slot holds whatever
            // QueryInt returns for its two columns, with no check that an id has a nonzero count.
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

    }
}
