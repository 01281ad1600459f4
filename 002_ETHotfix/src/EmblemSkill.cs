/*
 * Loads Emblem/EmblemSkillConfig, groups its skill rows by Group (looked up as a quality), and
 * draws a random skill in two steps: first a quality from CommonConfig.EmblemRates, then a skill
 * within that quality by weight.
 */
using ETModel;
using System;

using System.Collections.Generic;

namespace ETHotfix
{
    [ConfigAttribute(AppType.ClientM)]
    public class EmblemSkillConfigCategory : ACategory<EmblemSkillConfig>
    {
        Dictionary<int, EmblemSkillGroupConfig> m_Groups;

        public override Type ConfigType => typeof(EmblemSkillConfig);

        public override string ConfigFile => "Emblem/EmblemSkillConfig";

        public static EmblemSkillConfigCategory Instance;
        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Groups = new Dictionary<int, EmblemSkillGroupConfig>();
            dict.Foreach(key =>
            {
                var config = dict[key];
                if (!m_Groups.ContainsKey(config.Group))
                {
                    m_Groups.Add(config.Group, EmblemSkillGroupConfig.Create(config));
                }
                else
                {
                    m_Groups[config.Group].AddConfig(config);
                }
            });
        }

        /// <summary>
        /// Null when no group has that quality value.
        /// </summary>
        public EmblemSkillGroupConfig GetConfig(int quality)
        {
            if (m_Groups.TryGetValue(quality, out var config))
            {
                return config;
            }
            return null;
        }

        public EmblemSkillConfig GetRandomSkill(int exclusion = 0)
        {
            // The value drawn from EmblemRates is shifted up by one, so a draw of 0 asks for
            // quality 1. Every quality reachable this way needs a group, since config is used
            // below without a null check.
            var quality = RandomX.I.Select(CommonConfig.EmblemRates) + 1;
            var config = GetConfig(quality);
            // The row whose Id equals exclusion is given weight 0 and all others keep their
            // Weight; with the default 0, only a row with Id 0 is affected.
            return RandomX.I.Select(config.Configs, (cfg, weight) => cfg.Id == exclusion ? 0 : cfg.Weight);
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    public class EmblemSkillGroupConfig
    {
        public List<EmblemSkillConfig> Configs;

        public static EmblemSkillGroupConfig Create(EmblemSkillConfig config)
        {
            var sgroup = new EmblemSkillGroupConfig();
            sgroup.Configs = new List<EmblemSkillConfig>() { config };
            return sgroup;
        }

        public void AddConfig(EmblemSkillConfig config)
        {
            Configs.Add(config);
        }
    }
}
