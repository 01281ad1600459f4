/*
 * After the table loads, indexes the item attribute rows as a two-level map from Quality to Level
 * to row. It answers lookups by that pair, the level count per quality, the list of qualities, and
 * all rows of one quality. EndInit exposes the category through the static Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.AllServer)]
    public class EngramForgeItemAttrConfigCategory : ACategory<EngramForgeItemAttrConfig>
    {
        private Dictionary<int, Dictionary<int, EngramForgeItemAttrConfig>> m_Groups;
        public static EngramForgeItemAttrConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Groups = new Dictionary<int, Dictionary<int, EngramForgeItemAttrConfig>>();
            foreach (EngramForgeItemAttrConfig config in dict.Values)
            {
                if (!m_Groups.TryGetValue(config.Quality, out var group))
                {
                    group = new Dictionary<int, EngramForgeItemAttrConfig>();
                    m_Groups.Add(config.Quality, group);
                }
                // Dictionary.Add throws if two rows share both Quality and Level, so the table
                // must keep that pair unique.
                group.Add(config.Level, config);
            }
        }

        /// <summary>
        /// Applies the Get extension to the nested map, using group as the Quality key and level as
        /// the inner key.
        /// </summary>
        public EngramForgeItemAttrConfig GetConfig(int group, int level)
        {
            return m_Groups.Get(group, level);
        }

        /// <summary>
        /// Counts the rows in the group instead of reading the highest Level, so levels 1, 2 and 4
        /// give 3. An unknown group gives 0.
        /// </summary>
        public int GetMaxLevel(int group)
        {
            if (!m_Groups.TryGetValue(group, out var result))
            {
                return 0;
            }
            return result.Count;
        }
        
        public List<int> GetGroups()
        {
            return m_Groups.Keys.ToList();
        }

        /// <summary>
        /// Returns a new list in the inner dictionary's enumeration order, or null for an unknown
        /// group.
        /// </summary>
        public List<EngramForgeItemAttrConfig> GetConfigs(int group)
        {
            if (!m_Groups.TryGetValue(group, out var result))
            {
                return null;
            }
            return result.Values.ToList();
        }

        public override Type ConfigType
        {
            get
            {
                return typeof(EngramForgeItemAttrConfig);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "EngramForgeItemAttrConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
