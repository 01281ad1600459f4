using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 新组件品质: per quality (Id), the essence a dismantle gives and the refine lines a part
    /// gets (RefineCounts, drawn by RefineCountWeights).
    /// </summary>
    [ConfigAttribute(ConfigAttributeEnum.NoBonus)]
    public class PartExQualityConfigCategory : ACategory<PartExQualityConfig>
    {
        public static PartExQualityConfigCategory Instance;

        public override Type ConfigType => typeof(PartExQualityConfig);

        public override string ConfigFile => "Unit/PartExQualityConfig";

        public PartExQualityConfig GetQualityConfig(PartExQuality quality) => Get((int)quality);

        /// <summary>
        /// The fewest refine lines a part of the quality has (0 for a quality without a row).
        /// </summary>
        public static int GetMinRefineCount(PartExQuality quality)
        {
            int[] counts = Instance.GetQualityConfig(quality)?.RefineCounts;
            return counts == null || counts.Length == 0 ? 0 : counts[0];
        }

        /// <summary>
        /// The most refine lines a part of the quality has (0 for a quality without a row).
        /// </summary>
        public static int GetMaxRefineCount(PartExQuality quality)
        {
            int[] counts = Instance.GetQualityConfig(quality)?.RefineCounts;
            return counts == null || counts.Length == 0 ? 0 : counts[counts.Length - 1];
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class PartExQualityConfig : IConfig
    {
        protected int m_DismantleEssence;
        protected int[] m_RefineCounts;
        protected int[] m_RefineCountWeights;

        public int DismantleEssence { get { Initialize(); return m_DismantleEssence; } protected set { m_DismantleEssence = value; } }

        /// <summary>
        /// The refine line counts a part may get, smallest first.
        /// </summary>
        public int[] RefineCounts { get { Initialize(); return m_RefineCounts; } protected set { m_RefineCounts = value; } }
        public int[] RefineCountWeights { get { Initialize(); return m_RefineCountWeights; } protected set { m_RefineCountWeights = value; } }

        public PartExQualityConfig()
        {
            m_HasBonus = false;
        }

        /// <summary>
        /// A refine line count drawn by the weights; -1 when none can be drawn.
        /// </summary>
        public int SelectRefineCount()
        {
            int index = RandomX.I.Select(RefineCountWeights);
            return index < 0 || index >= RefineCounts.Length ? -1 : RefineCounts[index];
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
            m_DismantleEssence = QueryInt("DismantleEssence");
            m_RefineCounts = QueryIntArrayS("RefineCounts");
            m_RefineCountWeights = QueryIntArrayS("RefineCountWeights");
        }
    }
}
