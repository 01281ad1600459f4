/*
 * Loads Emblem/EmblemPoolConfig, groups its rows by Group into lists, and draws a random row from
 * a group by weight.
 */
using ETModel;
using System;

using System.Collections.Generic;

namespace ETHotfix
{
    [ConfigAttribute(AppType.ClientM)]
    public class EmblemPoolConfigCategory : ACategory<EmblemPoolConfig>
    {
        Dictionary<int, EmblemPoolGroupConfig> m_Groups;

        public override Type ConfigType => typeof(EmblemPoolConfig);

        public override string ConfigFile => "Emblem/EmblemPoolConfig";

        public static EmblemPoolConfigCategory Instance;
        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Groups = new Dictionary<int, EmblemPoolGroupConfig>();
            dict.Foreach(key =>
            {
                var config = dict[key];
                // The first row of a Group creates its list and later rows are appended, so list
                // order follows the iteration order of dict.
                if (!m_Groups.ContainsKey(config.Group))
                {
                    m_Groups.Add(config.Group, EmblemPoolGroupConfig.Create(config));
                }
                else
                {
                    m_Groups[config.Group].AddConfig(config);
                }
            });
        }

        public EmblemPoolGroupConfig GetConfig(int quality, int type = 0)
        {
            // The group key is type * 10 + quality: quality 3 with type 2 looks up group 23, and
            // with the default type 0 just group 3. A quality of 10 or more would land in another
            // type's range.
            quality = type * 10 + quality;
            if (m_Groups.TryGetValue(quality, out var config))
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

    public class EmblemPoolGroupConfig
    {
        public List<EmblemPoolConfig> Configs;

        public static EmblemPoolGroupConfig Create(EmblemPoolConfig config)
        {
            var pgroup = new EmblemPoolGroupConfig();
            pgroup.Configs = new List<EmblemPoolConfig>() { config };
            return pgroup;
        }

        public void AddConfig(EmblemPoolConfig config)
        {
            Configs.Add(config);
        }

        public EmblemPoolConfig GetRandomConfig(RandomX random)
        {
            // Hands the group's rows to RandomX.Select with each row's Weight as its weight; the
            // lambda's second parameter is not used.
            return random.Select(Configs, (cfg, weight) => cfg.Weight);
        }
    }
}
