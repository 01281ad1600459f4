/*
 * Loads the drone level table, groups its rows by Group once initialized, and finds the row whose
 * level range covers a given drone and level. EndInit publishes the category through the static
 * Instance; GetConfig returns null until OnInitialized has built the groups.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 战机等级: per drone (Group), the rows of its level ranges (Min to Max).
    /// </summary>
    [ConfigAttribute(ConfigAttributeEnum.NoBonus)]
    public class DroneLevelConfigCategory : ACategory<DroneLevelConfig>
    {
        public static DroneLevelConfigCategory Instance;

        private Dictionary<int, List<DroneLevelConfig>> m_Groups;

        public override Type ConfigType => typeof(DroneLevelConfig);

        public override string ConfigFile => "Drone/DroneLevelConfig";

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // The groups are rebuilt from scratch each time, so a reload drops the rows of an
            // earlier load.
            m_Groups = new Dictionary<int, List<DroneLevelConfig>>();
            foreach (DroneLevelConfig config in dict.Values)
            {
                if (!m_Groups.TryGetValue(config.Group, out List<DroneLevelConfig> list))
                {
                    list = new List<DroneLevelConfig>();
                    m_Groups.Add(config.Group, list);
                }
                list.Add(config);
            }
        }

        /// <summary>
        /// The row of the drone whose range holds level; null when none does.
        /// </summary>
        public DroneLevelConfig GetConfig(int group, int level)
        {
            if (m_Groups == null || !m_Groups.TryGetValue(group, out List<DroneLevelConfig> list))
            {
                return null;
            }
            // When ranges of one group overlap, the first matching row in the list wins.
            foreach (DroneLevelConfig config in list)
            {
                // Both bounds count: with Min 1 and Max 10, levels 1 and 10 match but 11 does not.
                if (config.Min <= level && level <= config.Max)
                {
                    return config;
                }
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
