/*
 * Indexes yummy-draw prop configs by Group and No after loading, with group 0 serving as the
 * fallback set when a requested group has no entries, and publishes the category through Instance
 * at EndInit.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(Common.ConfigType.Config)]
    public class YummyDrawPropConfigCategory : ACategory<YummyDrawPropConfig>
    {
        /// <summary>
        /// Protected rather than private, so subclasses can read the group index directly.
        /// </summary>
        protected Dictionary<int, Dictionary<int, YummyDrawPropConfig>> m_Configs;

        public static YummyDrawPropConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Configs = new Dictionary<int, Dictionary<int, YummyDrawPropConfig>>();
            foreach (var cfg in dict.Values)
            {
                m_Configs.Add(cfg.Group, cfg.No, cfg);
            }
        }

        /// <summary>
        /// Goes through GetConfigs, so for an unknown group the No is looked up in the group 0 set
        /// instead.
        /// </summary>
        public YummyDrawPropConfig GetConfig(int group, int no)
        {
            var cfgs = GetConfigs(group);
            return cfgs.GetValue(no);
        }

        public Dictionary<int, YummyDrawPropConfig> GetConfigs(int group)
        {
            if (m_Configs.TryGetValue(group, out var cfgs))
            {
                return cfgs;
            }
            return m_Configs.GetValue(0);
        }

        public override Type ConfigType => typeof(YummyDrawPropConfig);
        public override string ConfigFile => "Theme/YummyDrawPropConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    [Config]
    public partial class YummyDrawPropConfig : IConfig
    {
        public const int TypeNormal = 0;
        public const int TypeResource = 1;
        public const int TypeFood = 2;
        public const int TypeUpgrade = 3;

        public YummyDrawPropConfig()
        {
            m_HasBonus = false;
        }
    }
}
