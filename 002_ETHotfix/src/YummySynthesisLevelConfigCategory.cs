/*
 * Collects yummy-synthesis level configs into one list per Group after loading and publishes the
 * category through Instance at EndInit; GetConfigs hands back a group's list, or null when the
 * group is absent.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(Common.ConfigType.Config)]
    public class YummySynthesisLevelConfigCategory : ACategory<YummySynthesisLevelConfig>
    {
        private Dictionary<int, List<YummySynthesisLevelConfig>> m_Dictionary;

        public static YummySynthesisLevelConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
        
            m_Dictionary = new Dictionary<int, List<YummySynthesisLevelConfig>>();
            dict.Foreach((key, value) =>
            {
                // Creates the empty list on the first config of a group, so the Add below, which
                // takes the group key and a single config, has a list for that group to go into.
                if (!m_Dictionary.ContainsKey(value.Group))
                {
                    m_Dictionary.Add(value.Group, new List<YummySynthesisLevelConfig>());
                }

                m_Dictionary.Add(value.Group, value);
            });
        }

        /// <summary>
        /// The argument is used as the Group key, and the stored list itself is returned, so
        /// changes made by callers show up in later lookups.
        /// </summary>
        public List<YummySynthesisLevelConfig> GetConfigs(int level)
        {
            if (m_Dictionary.ContainsKey(level))
            {
                return m_Dictionary[level];
            }
            return null;
        }

        public override System.Type ConfigType => typeof(YummySynthesisLevelConfig);
        public override string ConfigFile => "Theme/YummySynthesisLevelConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    [Config]
    public partial class YummySynthesisLevelConfig : IConfig
    {
        public YummySynthesisLevelConfig()
        {
            m_HasBonus = true;
        }
    }
}
