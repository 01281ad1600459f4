/*
 * Validates one fixed part-reward template row and turns it into a snapshot DData through
 * PartExResultData. Values are read lazily: every property getter calls Initialize, which fills
 * all backing fields from the row on its first run. TryBuildSnapshot checks the unit, level,
 * quality and stats against the PartEx tables. It then checks each refine entry by index for
 * existence, value scale, attribute mapping, and repeat and exclusion rules, and finally builds
 * the base stats and refine list. TryNormalizeValue is the helper that snaps a configured refine
 * value to the attribute's precision.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    public class PartExRewardConfig : IConfig
    {
        protected int m_UnitId;
        protected int m_Level;
        protected int m_Quality;
        protected int m_Attack;
        protected int m_Defense;
        protected int m_Hp;
        /// <summary>
        /// Paired by index with m_RefineAttrValues; a template without refines leaves both empty,
        /// and TryBuildSnapshot rejects any length mismatch.
        /// </summary>
        protected int[] m_RefineAttrIds;
        protected Fix64[] m_RefineAttrValues;

        /// <summary>
        /// Returns true with result set, or false with result null and error set; the checks run in
        /// order and the first failure returns, so error names one problem only.
        /// </summary>
        public bool TryBuildSnapshot(out DData result, out string error)
        {
            result = null;
            error = null;
            // The unit must be a PartEx node and its UnitConfig a part type; a missing UnitConfig
            // yields null from the null-conditional, which also fails the != true test.
            if (!PartExConfigCategory.Instance.IsPartExNode(UnitId)
                || UnitConfigCategory.Instance.Get(UnitId)?.UnitType.IsPart() != true)
            {
                error = $"固定组件UnitId不是启用的养成节点，请检查PartExConfig和UnitConfig：template={Id}, unitId={UnitId}";
                return false;
            }
            // The quality config is looked up before Quality is range-checked; a null result is
            // rejected by the combined check below.
            PartExQuality quality = (PartExQuality)Quality;
            PartExQualityConfig qualityConfig = PartExQualityConfigCategory.Instance.GetQualityConfig(quality);
            // DismantleEssence must be positive since it is passed into PartExResultData.Create;
            // the three stats may be zero but not negative.
            if (Id <= 0 || Level <= 0 || PartExBaseAttrConfigCategory.Instance.GetLevelConfig(Level) == null || Quality < 1 || Quality > 9
                || qualityConfig == null || qualityConfig.DismantleEssence <= 0
                || Attack < 0 || Defense < 0 || Hp < 0)
            {
                error = $"固定组件的模板ID、等级、品质、分解收益或三维无效：template={Id}, level={Level}, quality={Quality}";
                return false;
            }

            // Null arrays count as zero entries, so two empty columns pass and give an empty
            // refine array.
            int refineCount = RefineAttrIds?.Length ?? 0;
            int valueCount = RefineAttrValues?.Length ?? 0;
            if (refineCount != valueCount)
            {
                error = $"固定组件洗练ID与数值数量不一致：template={Id}, RefineAttrIds={refineCount}, RefineAttrValues={valueCount}，无洗练时两列都留空";
                return false;
            }
            // The allowed refine count depends on quality, e.g. a range of 1 to 3 accepts 1, 2 or
            // 3 entries and rejects 0 or 4.
            int minRefineCount = PartExQualityConfigCategory.GetMinRefineCount(quality);
            int maxRefineCount = PartExQualityConfigCategory.GetMaxRefineCount(quality);
            if (refineCount < minRefineCount || refineCount > maxRefineCount)
            {
                error = $"固定组件洗练条数不符合品质规则：template={Id}, quality={Quality}, count={refineCount}，允许{minRefineCount}至{maxRefineCount}条";
                return false;
            }

            List<PartExRefineAttrConfig> refineConfigs = new List<PartExRefineAttrConfig>(refineCount);
            DData[] refines = new DData[refineCount];
            for (int i = 0; i < refineCount; i++)
            {
                PartExRefineAttrConfig config = PartExRefineAttrConfigCategory.Instance.Get(RefineAttrIds[i]);
                // Disabled refine configs are rejected, and the value must normalize against the
                // config's attribute scale.
                if (config == null || config.Disable || !TryNormalizeValue(config.Attr, RefineAttrValues[i], out Fix64 normalizedValue))
                {
                    error = $"固定组件第{i + 1}条洗练引用或数值刻度无效：template={Id}";
                    return false;
                }
                // The attribute must also resolve through ExtTeamAttrHelper; its own message is
                // appended to error.
                if (!ExtTeamAttrHelper.TryResolvePartExAttr(config.Attr, out string resolvedAttrKey, out AttrConfig resolvedAttr, out string mappingError))
                {
                    error = $"固定组件第{i + 1}条洗练映射无效：template={Id}，{mappingError}";
                    return false;
                }
                foreach (PartExRefineAttrConfig existing in refineConfigs)
                {
                    // Same Id: allowed only when CanRepeat. Different Ids: conflict only when both
                    // share a positive ExclusionGroup; a group of 0 or less never conflicts. Only
                    // entries accepted earlier are compared.
                    if (existing.Id == config.Id ? !config.CanRepeat : (config.ExclusionGroup > 0 && existing.ExclusionGroup == config.ExclusionGroup))
                    {
                        error = $"固定组件第{i + 1}条洗练违反重复或互斥规则：template={Id}";
                        return false;
                    }
                }
                refineConfigs.Add(config);
                // refines keeps the input order and stores the normalized value, not the raw
                // configured one.
                refines[i] = PartExResultData.CreateRefineAttr(config.Id, config.Attr, normalizedValue);
            }

            // Base stats go under the keys Atk, Defend and Hp, converted from the integer columns.
            DData baseAttr = new DData();
            baseAttr.SetFix64("Atk", (Fix64)Attack);
            baseAttr.SetFix64("Defend", (Fix64)Defense);
            baseAttr.SetFix64("Hp", (Fix64)Hp);
            result = PartExResultData.Create(0, UnitId, Level, Quality, baseAttr, refines, 0, qualityConfig.DismantleEssence);
            return true;
        }

        /// <summary>
        /// Rounds configured to the attribute's precision: whole units when attr.IsValue,
        /// hundredths otherwise. The key is looked up in AttrConfig first, then through
        /// ExtAttrConfig's KeyStr; negative values, empty keys and unknown attributes fail.
        /// </summary>
        private static bool TryNormalizeValue(string key, Fix64 configured, out Fix64 value)
        {
            value = Fix64.zero;
            if (string.IsNullOrEmpty(key) || configured < Fix64.zero)
            {
                return false;
            }
            AttrConfig attr = AttrConfigCategory.Instance.GetConfig(key);
            if (attr == null)
            {
                ExtAttrConfig extAttr = ExtAttrConfigCategory.Instance.GetConfig(key);
                if (extAttr != null)
                {
                    attr = AttrConfigCategory.Instance.Get(extAttr.KeyStr);
                }
            }
            if (attr == null)
            {
                return false;
            }
            int multiplier = attr.IsValue ? 1 : 100;
            // Works on Fix64 raw values in decimal, so numerator / scale is configured times
            // multiplier without fixed-point rounding; e.g. a percentage attribute configured as
            // 0.15 gives 15.
            decimal scale = Fix64.one.internal_value;
            decimal numerator = (decimal)configured.internal_value * multiplier;
            decimal scaled = Math.Round(numerator / scale);
            // The result must fit an int and, converted back, differ from the raw input by at most
            // one raw unit for percentage attributes and not at all for value attributes, so 12.5
            // fails on a value attribute.
            if (scaled > int.MaxValue || Math.Abs((decimal)configured.internal_value - scaled * scale / multiplier) > (attr.IsValue ? 0 : 1))
            {
                return false;
            }
            value = Fix64.New((int)scaled) / multiplier;
            return true;
        }

        /// <summary>
        /// Each getter calls Initialize first, so reading any property fills every field on first
        /// access; the protected setters write the field directly.
        /// </summary>
        public int UnitId
        {
            get
            {
                Initialize();
                return m_UnitId;
            }
            protected set
            {
                m_UnitId = value;
            }
        }

        public int Level
        {
            get
            {
                Initialize();
                return m_Level;
            }
            protected set
            {
                m_Level = value;
            }
        }

        public int Quality
        {
            get
            {
                Initialize();
                return m_Quality;
            }
            protected set
            {
                m_Quality = value;
            }
        }

        public int Attack
        {
            get
            {
                Initialize();
                return m_Attack;
            }
            protected set
            {
                m_Attack = value;
            }
        }

        public int Defense
        {
            get
            {
                Initialize();
                return m_Defense;
            }
            protected set
            {
                m_Defense = value;
            }
        }

        public int Hp
        {
            get
            {
                Initialize();
                return m_Hp;
            }
            protected set
            {
                m_Hp = value;
            }
        }

        public int[] RefineAttrIds
        {
            get
            {
                Initialize();
                return m_RefineAttrIds;
            }
            protected set
            {
                m_RefineAttrIds = value;
            }
        }

        public Fix64[] RefineAttrValues
        {
            get
            {
                Initialize();
                return m_RefineAttrValues;
            }
            protected set
            {
                m_RefineAttrValues = value;
            }
        }

        public PartExRewardConfig()
        {
            m_HasBonus = false;
        }

        /// <summary>
        /// Returns false without work once m_Initialized is set; otherwise loads the generated
        /// fields before the base initialization.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_UnitId = QueryInt("UnitId");
            m_Level = QueryInt("Level");
            m_Quality = QueryInt("Quality");
            m_Attack = QueryInt("Attack");
            m_Defense = QueryInt("Defense");
            m_Hp = QueryInt("Hp");
            m_RefineAttrIds = QueryIntArrayS("RefineAttrIds");
            m_RefineAttrValues = QueryFix64ArrayS("RefineAttrValues");
        }
    }
}
