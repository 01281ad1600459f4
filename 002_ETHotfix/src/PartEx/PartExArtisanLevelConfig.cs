using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 新组件工匠等级: per artisan level (Id), the weights of the nine part qualities a forge
    /// draws from, and the essence and time its upgrade to the next level takes.
    /// </summary>
    [ConfigAttribute(ConfigAttributeEnum.NoBonus)]
    public class PartExArtisanLevelConfigCategory : ACategory<PartExArtisanLevelConfig>
    {
        public static PartExArtisanLevelConfigCategory Instance;

        public override Type ConfigType => typeof(PartExArtisanLevelConfig);

        public override string ConfigFile => "Unit/PartExArtisanLevelConfig";

        public PartExArtisanLevelConfig GetLevelConfig(int level) => Get(level);

        public PartExArtisanLevelConfig GetNextLevelConfig(int level) => Get(level + 1);

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class PartExArtisanLevelConfig : IConfig
    {
        protected int[] m_QualityWeights;
        protected int m_NeedEssence;
        protected int m_UpgradeSeconds;

        /// <summary>
        /// The weight of quality i + 1 at index i.
        /// </summary>
        public int[] QualityWeights { get { Initialize(); return m_QualityWeights; } protected set { m_QualityWeights = value; } }
        public int NeedEssence { get { Initialize(); return m_NeedEssence; } protected set { m_NeedEssence = value; } }
        public int UpgradeSeconds { get { Initialize(); return m_UpgradeSeconds; } protected set { m_UpgradeSeconds = value; } }

        public PartExArtisanLevelConfig()
        {
            m_HasBonus = false;
        }

        /// <summary>
        /// A quality drawn by the weights; None when no weight is positive.
        /// </summary>
        public PartExQuality SelectQuality()
        {
            int index = RandomX.I.Select(QualityWeights);
            return index < 0 ? PartExQuality.None : (PartExQuality)(index + 1);
        }

        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        private void InitializeGeneratedFields()
        {
            m_QualityWeights = QueryIntArrayS("QualityWeights");
            m_NeedEssence = QueryInt("NeedEssence");
            m_UpgradeSeconds = QueryInt("UpgradeSeconds");
        }
    }
}
