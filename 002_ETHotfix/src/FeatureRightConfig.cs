/*
 * Holds one feature-right row: a group of public integer constants plus five lazily filled values,
 * which are a name, an integer, its string form and two flags. Each public getter calls Initialize
 * before returning its field. On the first read of any property, all five values are pulled from
 * the row through QueryString, QueryInt and QueryBoolean, and later reads return the stored
 * fields. The setters are protected and only write the backing field, so they never start a load.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    public class FeatureRightConfig : ETModel.IConfig
    {
        /// <summary>
        /// Being const, these values are copied into calling code when that code is compiled, so a
        /// change here only reaches callers that are rebuilt with it.
        /// </summary>
        public const int ExploreFreeTimes = 2;
        public const int ExploreDiamondTimes = 4;
        public const int ShapeDrawDiamondTimes = 30;
        public const int ShapeDrawDiamondCost = 10;
        public const int RemnantDiamondTimes = 30;
        public const int RemnantDiamondCost = 10;
        /// <summary>
        /// These two and the two training-camp constants below are all 0, so any arithmetic or
        /// comparison with them behaves as zero.
        /// </summary>
        public const int DiamondAdventureUp1 = 0;
        public const int DiamondAdventureUp2 = 0;
        public const int CastleTrainCampUpTime = 0; //训练营升级时间，单位秒
        public const int CastleTrainCampProtectTime = 0; //训练营战斗保护时间，单位秒
        public const int JobTrialBattleCount = 5;

        //配置属性
        protected string m_Name;
        protected int m_Value;
        protected string m_ValueStr;
        protected bool m_IsPercent;
        protected bool m_IsReduce;

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get
            {
                Initialize();
                return m_Name;
            }
            protected set
            {
                m_Name = value;
            }
        }

        /// <summary>
        /// 设置的值数字
        /// </summary>
        public int Value
        {
            get
            {
                Initialize();
                return m_Value;
            }
            protected set
            {
                m_Value = value;
            }
        }

        /// <summary>
        /// 数值
        /// </summary>
        public string ValueStr
        {
            get
            {
                Initialize();
                return m_ValueStr;
            }
            protected set
            {
                m_ValueStr = value;
            }
        }

        /// <summary>
        /// 是否为百分比显示
        /// </summary>
        public bool IsPercent
        {
            get
            {
                Initialize();
                return m_IsPercent;
            }
            protected set
            {
                m_IsPercent = value;
            }
        }

        /// <summary>
        /// 是否为缩减太空灵气挖矿的功能
        /// </summary>
        public bool IsReduce
        {
            get
            {
                Initialize();
                return m_IsReduce;
            }
            protected set
            {
                m_IsReduce = value;
            }
        }

        /// <summary>
        /// The constructor clears m_HasBonus; the reward-carrying configs in this set assign true
        /// instead.
        /// </summary>
        public FeatureRightConfig()
        {
            m_HasBonus = false;
        }

        /// <summary>
        /// Fills the fields once. When m_Initialized is already true it returns false and leaves
        /// them untouched; otherwise it copies the row values in and returns whatever
        /// base.Initialize reports.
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
            // Only fields are written here. Reading a public getter at this point would re-enter
            // Initialize before base.Initialize has run. The MethodImpl flags keep this method as
            // its own call, neither inlined nor optimized.
            m_Name = QueryString("Name");
            m_Value = QueryInt("Value");
            m_ValueStr = QueryString("ValueStr");
            m_IsPercent = QueryBoolean("IsPercent");
            m_IsReduce = QueryBoolean("IsReduce");
        }

    }
}
