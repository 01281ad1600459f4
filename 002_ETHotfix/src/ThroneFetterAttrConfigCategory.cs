/*
 * Groups ThroneFetterAttrConfig rows by Group and turns a player's throne stars into a fetter
 * level. OnInitialized fills m_Groups once, in the order dict.Values yields the rows.
 * GetFetterLevel takes the lowest star among the thrones listed in a ThroneFetterConfig's Group
 * array and returns the Level of the last row, in that order, whose Star it reaches. Instance is
 * set at EndInit.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class ThroneFetterAttrConfigCategory : ACategory<ThroneFetterAttrConfig>
    {
        public static ThroneFetterAttrConfigCategory Instance;

        private Dictionary<int, List<ThroneFetterAttrConfig>> m_Groups;

        protected override void OnInitialized()
        {
            base.OnInitialized();

            m_Groups = new Dictionary<int, List<ThroneFetterAttrConfig>>();
            foreach (var config in dict.Values) 
            {
                if (!m_Groups.ContainsKey(config.Group))
                {
                    m_Groups.Add(config.Group, new List<ThroneFetterAttrConfig>());
                }
                m_Groups[config.Group].Add(config);
            }
            
        }
        
        public List<ThroneFetterAttrConfig> GetGroupAttrs(int group)
        {
            if (m_Groups.TryGetValue(group, out var result))
            {
                return result;
            }
            // An unknown group gives null, not an empty list. GetConfig checks for this.
            return null;
        }

        public ThroneFetterAttrConfig GetConfig(int group, int level)
        {
            var configs = GetGroupAttrs(group);
            if (configs == null)
            {
                Log.Error($"not exist attr group config : {group}-{level}");
                return null;
            }
            // level is used as a zero-based list position, not matched against the Level column.
            // It must be below the group's count, or the indexer throws
            // ArgumentOutOfRangeException.
            return configs[level];
        }
        
        public int GetGroupMaxLevel(int group)
        {
            if (m_Groups.TryGetValue(group, out var result))
            {
                // Returns the number of rows in the group, or 0 for an unknown group.
                return result.Count;
            }
            return 0;
        }

        public int GetFetterLevel(Player player, int data)
        {
            // Passes the player's throne lookup, player.Thrones.Get, as the delegate.
            return GetFetterLevel(player.Thrones.Get, data);
        }

        public int GetFetterLevel(Func<int, ThroneEns> throneEnsFunc, int data)
        {
            // Starting at int.MaxValue means a fetter with an empty Group array meets every Star
            // threshold.
            var level = int.MaxValue;
            var fetterCfg = ThroneFetterConfigCategory.Instance.Get(data);
            for (int i = 0, count = fetterCfg.Group.Length; i < count; i++)
            {
                var throneEns = throneEnsFunc.Invoke(fetterCfg.Group[i]);
                // A throne for which the delegate returns null counts as star -1, which meets no
                // Star of 0 or more. For example, thrones at stars 3 and 5 give level 3.
                level = Math.Min(throneEns?.Star ?? -1, level);
            }
            
            //解析各Group配置
            var result = 0;
            // The attribute group is looked up with the same data id as the fetter config. A null
            // result here makes the foreach throw NullReferenceException.
            var attrInfos = GetGroupAttrs(data);
            foreach (var config in attrInfos) 
            {
                // Example: rows with Star 1, 3 and 5 and Level 1, 2 and 3 in that order, with
                // level 3, give result 2. Because the last match wins, rows must come in rising
                // Star order for this to be the highest level reached.
                if (level >= config.Star)
                {
                    result = config.Level;
                }
            }

            return result;
        }

        public override Type ConfigType => typeof(ThroneFetterAttrConfig);

        public override string ConfigFile => "Throne/ThroneFetterAttrConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

}
