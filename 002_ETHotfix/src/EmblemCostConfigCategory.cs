/*
 * Loads Emblem/EmblemCostConfig and, after loading, groups its rows by Group into
 * EmblemCostGroupConfig objects; lookups go by group and then Mat, returning null for any miss.
 * Instance is set in EndInit.
 */
using ETModel;
using System;

using System.Collections.Generic;

namespace ETHotfix
{
    [ConfigAttribute(AppType.ClientM)]
    public class EmblemCostConfigCategory : ACategory<EmblemCostConfig>
    {
        public const int MaxMat = 5;
        Dictionary<int, EmblemCostGroupConfig> m_Configs;

        public override Type ConfigType => typeof(EmblemCostConfig);

        public override string ConfigFile => "Emblem/EmblemCostConfig";

        public static EmblemCostConfigCategory Instance;
        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Configs = new Dictionary<int, EmblemCostGroupConfig>();
            // The first row of a Group creates its group object, and later rows of that Group are
            // added to it.
            dict.Foreach(key =>
            {
                var config = dict[key];
                if (m_Configs.ContainsKey(config.Group))
                {
                    m_Configs[config.Group].AddConfig(config);
                }
                else
                {
                    m_Configs.Add(config.Group, EmblemCostGroupConfig.Create(config));
                }
            });
        }

        public EmblemCostConfig GetCostConfig(int group)
        {
            // The one-argument form asks for Mat 1 in the group.
            return GetCostConfig(group, 1);
        }

        /// <summary>
        /// Returns null both when the group is absent and when the group has no row for amount.
        /// </summary>
        public EmblemCostConfig GetCostConfig(int group, int amount)
        {
            EmblemCostGroupConfig config;
            if (m_Configs.TryGetValue(group, out config))
            {
                return config.GetConfig(amount);
            }

            return null;
        }

        public EmblemCostGroupConfig GetGroupConfig(int group)
        {
            EmblemCostGroupConfig config;
            if (m_Configs.TryGetValue(group, out config))
            {
                return config;
            }

            return null;
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
