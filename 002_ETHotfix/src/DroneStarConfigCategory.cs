/*
 * Loads the drone star table from Drone/DroneStarConfig and, once loaded, indexes its rows by
 * Group then Level for per-group lookups. Instance is assigned only in EndInit.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ETHotfix
{
    [ConfigAttribute(AppType.ClientM)]
    public class DroneStarConfigCategory : ACategory<DroneStarConfig>
    {
        /// <summary>
        /// Outer key is Group, inner key Level; built in OnInitialized and null before it.
        /// </summary>
        private Dictionary<int, Dictionary<int, DroneStarConfig>> m_Groups;

        public override Type ConfigType
        {
            get { return typeof(DroneStarConfig); }
        }

        public override string ConfigFile
        {
            get { return "Drone/DroneStarConfig"; }
        }

        public static DroneStarConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Groups = new Dictionary<int, Dictionary<int, DroneStarConfig>>();
            foreach (var cfg in dict.Values)
            {
                Dictionary<int, DroneStarConfig> level = null;
                if (!m_Groups.TryGetValue(cfg.Group, out level))
                {
                    level = new Dictionary<int, DroneStarConfig>();
                    m_Groups.Add(cfg.Group, level);
                }
                // Dictionary.Add throws on a repeated Level within one Group, so the table must
                // keep each (Group, Level) pair unique.
                level.Add(cfg.Level, cfg);
            }
        }

        public DroneStarConfig GetConfig(int group, int level)
        {
            return CollectionHelper.Get(m_Groups, group, level);
        }

        public int GetMaxLevel(int group)
        {
            if (!m_Groups.TryGetValue(group, out var dict))
            {
                return 0;
            }

            // Returns how many level rows the group has, not its largest Level value: levels 1 to
            // 5 give 5, but levels 0 to 4 also give 5.
            return dict.Count;
        }

        public List<int> GetGroups()
        {
            return m_Groups.Keys.ToList();
        }

        public List<DroneStarConfig> GetConfigs(int group)
        {
            if (!m_Groups.TryGetValue(group, out var dict))
            {
                // An unknown group gives null here but 0 from GetMaxLevel, so callers must check
                // for null.
                return null;
            }

            return dict.Values.ToList();
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
