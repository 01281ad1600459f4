using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 新组件洗练属性: the refine lines a part may get: the attribute, its weight and value range
    /// at each quality (index quality - 1), how many installed parts may carry it (MaxHaveNum, 0:
    /// any), whether one part may carry it twice (CanRepeat) and its exclusion group.
    /// </summary>
    [ConfigAttribute(ConfigAttributeEnum.NoBonus)]
    public class PartExRefineAttrConfigCategory : ACategory<PartExRefineAttrConfig>
    {
        public static PartExRefineAttrConfigCategory Instance;

        public override Type ConfigType => typeof(PartExRefineAttrConfig);

        public override string ConfigFile => "Unit/PartExRefineAttrConfig";

        /// <summary>
        /// A refine line for a part of the quality that already has the selected lines, drawn by
        /// weight among the enabled ones the rules allow: no second copy unless CanRepeat, none
        /// of the exclusion group of a selected line, and fewer installed copies of the attribute
        /// than MaxHaveNum. Null when none is allowed.
        /// </summary>
        public PartExRefineAttrConfig Select(PartExQuality quality, List<PartExRefineAttrConfig> selected, Dictionary<string, int> installedAttrCounts)
        {
            int index = (int)quality - 1;
            List<PartExRefineAttrConfig> candidates = new List<PartExRefineAttrConfig>();
            List<int> weights = new List<int>();
            foreach (PartExRefineAttrConfig config in dict.Values)
            {
                int weight = index >= 0 && index < config.Weights.Length ? config.Weights[index] : 0;
                if (config.Disable || weight <= 0 || IsExcluded(config, selected))
                {
                    continue;
                }
                if (config.MaxHaveNum > 0 && installedAttrCounts != null
                    && installedAttrCounts.TryGetValue(config.Attr, out int count) && count >= config.MaxHaveNum)
                {
                    continue;
                }
                candidates.Add(config);
                weights.Add(weight);
            }
            int picked = RandomX.I.Select(weights);
            return picked < 0 ? null : candidates[picked];
        }

        private static bool IsExcluded(PartExRefineAttrConfig config, List<PartExRefineAttrConfig> selected)
        {
            if (selected == null)
            {
                return false;
            }
            foreach (PartExRefineAttrConfig existing in selected)
            {
                if (existing.Id == config.Id ? !config.CanRepeat : (config.ExclusionGroup > 0 && existing.ExclusionGroup == config.ExclusionGroup))
                {
                    return true;
                }
            }
            return false;
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class PartExRefineAttrConfig : IConfig
    {
        protected string m_Attr;
        protected int[] m_Weights;
        protected Fix64[] m_MinValues;
        protected Fix64[] m_MaxValues;
        protected int m_MaxHaveNum;
        protected bool m_CanRepeat;
        protected int m_ExclusionGroup;
        protected bool m_Disable;

        public string Attr { get { Initialize(); return m_Attr; } protected set { m_Attr = value; } }
        public int[] Weights { get { Initialize(); return m_Weights; } protected set { m_Weights = value; } }
        public Fix64[] MinValues { get { Initialize(); return m_MinValues; } protected set { m_MinValues = value; } }
        public Fix64[] MaxValues { get { Initialize(); return m_MaxValues; } protected set { m_MaxValues = value; } }
        public int MaxHaveNum { get { Initialize(); return m_MaxHaveNum; } protected set { m_MaxHaveNum = value; } }
        public bool CanRepeat { get { Initialize(); return m_CanRepeat; } protected set { m_CanRepeat = value; } }
        public int ExclusionGroup { get { Initialize(); return m_ExclusionGroup; } protected set { m_ExclusionGroup = value; } }
        public bool Disable { get { Initialize(); return m_Disable; } protected set { m_Disable = value; } }

        public PartExRefineAttrConfig()
        {
            m_HasBonus = false;
        }

        /// <summary>
        /// A value of the quality's range, in hundredths of it; false when the row has no range
        /// for the quality.
        /// </summary>
        public bool SelectValue(PartExQuality quality, out Fix64 value)
        {
            int index = (int)quality - 1;
            value = Fix64.zero;
            if (index < 0 || index >= MinValues.Length || index >= MaxValues.Length || MaxValues[index] < MinValues[index])
            {
                return false;
            }
            value = MinValues[index] + (MaxValues[index] - MinValues[index]) * RandomX.I.Select(0, 100) / 100;
            return true;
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
            m_Attr = QueryString("Attr");
            m_Weights = QueryIntArrayS("Weights");
            m_MinValues = QueryFix64ArrayS("MinValues");
            m_MaxValues = QueryFix64ArrayS("MaxValues");
            m_MaxHaveNum = QueryInt("MaxHaveNum");
            m_CanRepeat = QueryBoolean("CanRepeat");
            m_ExclusionGroup = QueryInt("ExclusionGroup");
            m_Disable = QueryBoolean("Disable");
        }
    }
}
