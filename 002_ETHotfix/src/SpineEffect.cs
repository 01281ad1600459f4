/*
 * Builds lookup tables over spine effect rows. SpineEffectType holds the int values used in a
 * row's Type column. OnInitialized groups every row first by ModelId and then by Type. It also
 * collects the Effect and UIEffect names of rows that are not common. The getters answer lookups
 * against those tables, and EndInit publishes the static Instance.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public class SpineEffectType
    {
        public const int Bind = 0;//缚身
        public const int Atk = 1;//普攻
        public const int Skill = 2;//技能
        public const int Other = 3;//受击
        public const int ShootStart = 4;//万箭齐发
        public const int Anim = 9;//强制动画
    }

    [ConfigAttribute(AppType.Client | AppType.Server)]
    public class SpineEffectConfigCategory : ACategory<SpineEffectConfig>
    {
        public static SpineEffectConfigCategory Instance;

        /// <summary>
        /// Maps ModelId to Type to the rows of that pair, kept in the order the base dict yields
        /// them.
        /// </summary>
        private Dictionary<string, Dictionary<int, List<SpineEffectConfig>>> m_Configs;

        /// <summary>
        /// Holds Effect and UIEffect names, but only from rows whose IsCommon is false.
        /// </summary>
        private HashSet<string> m_Effects;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Configs = new Dictionary<string, Dictionary<int, List<SpineEffectConfig>>>();
            m_Effects = new HashSet<string>();
            dict.Foreach((key, value) =>
            {
                var modelId = value.ModelId;
                var type = value.Type;
                if (!m_Configs.ContainsKey(modelId))
                {
                    m_Configs.Add(modelId, new Dictionary<int, List<SpineEffectConfig>>());
                }
                if (!m_Configs[modelId].ContainsKey(type))
                {
                    m_Configs[modelId][type] = new List<SpineEffectConfig>();
                }
                m_Configs[modelId][type].Add(value);

                // Common rows are still indexed in m_Configs, but their names stay out of
                // m_Effects.
                if (!value.IsCommon)
                {
                    if (!string.IsNullOrEmpty(value.Effect))
                        m_Effects.Add(value.Effect);
                    if (!string.IsNullOrEmpty(value.UIEffect))
                        m_Effects.Add(value.UIEffect);
                }
            });
        }

        /// <summary>
        /// Returns null, not an empty list, when either the model or the type is missing. Callers
        /// must check for null.
        /// </summary>
        public List<SpineEffectConfig> GetEffectConfigs(string key, int type)
        {
            if (m_Configs.ContainsKey(key) && m_Configs[key].ContainsKey(type))
            {
                return m_Configs[key][type];
            }
            return null;
        }

        /// <summary>
        /// Checks only that the model has rows of some type; a given Type may still have none.
        /// </summary>
        public bool ExistEffect(string key) => m_Configs.ContainsKey(key);

        /// <summary>
        /// True when the name was the Effect or UIEffect of at least one non-common row. It stays
        /// true even if the same name also appears in a common row.
        /// </summary>
        public bool IsSpineEffect(string name) => m_Effects.Contains(name);

        public override Type ConfigType => typeof(SpineEffectConfig);
        public override string ConfigFile => "SpineEffectConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

}
