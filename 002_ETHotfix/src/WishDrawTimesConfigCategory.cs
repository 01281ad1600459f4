/*
 * Regroups the loaded wish-draw times configs into a two-level index, Group then Times, once the
 * base category has filled dict, and publishes the category through Instance when EndInit runs.
 * Lookups check the group first, so an unknown group gives false, null or 0 rather than throwing.
 * GetLastConfigTimes walks one group to find the nearest configured times below a given count.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(Common.ConfigType.Config)]
    public class WishDrawTimesConfigCategory : ACategory<WishDrawTimesConfig>
    {
        private Dictionary<int, Dictionary<int, WishDrawTimesConfig>> m_Groups;

        public static WishDrawTimesConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Groups = new Dictionary<int, Dictionary<int, WishDrawTimesConfig>>();
            foreach (var cfg in dict.Values)
            {
                if (!m_Groups.TryGetValue(cfg.Group, out var t))
                {
                    t = new Dictionary<int, WishDrawTimesConfig>();
                    m_Groups.Add(cfg.Group, t);
                }
                // Dictionary.Add throws on a second config with the same Times in one group, so
                // duplicates fail at load time.
                t.Add(cfg.Times, cfg);
            }
        }

        public bool Exists(int group, int times)
        {
            if (!m_Groups.TryGetValue(group, out var t))
            {
                return false;
            }
            return t.ContainsKey(times);
        }

        public WishDrawTimesConfig GetConfig(int group, int times)
        {
            if (!m_Groups.TryGetValue(group, out var t))
            {
                return null;
            }
            return t.GetValue(times);
        }

        public Dictionary<int, WishDrawTimesConfig> GetConfigs(int group)
        {
            if (!m_Groups.TryGetValue(group, out var t))
            {
                return null;
            }
            return t;
        }

        /// <summary>
        /// Returns the largest Times key below times by scanning in enumeration order and stopping
        /// at the first key that is not smaller, so it relies on each group's entries being stored
        /// in ascending Times order. With keys 1, 5, 10 and times 7 it returns 5; with times 1 it
        /// returns 0.
        /// </summary>
        public int GetLastConfigTimes(int group, int times)
        {
            if (!m_Groups.TryGetValue(group, out var t))
            {
                return 0;
            }
            var last = 0;
            foreach (var kv in t)
            {
                if (kv.Key < times)
                {
                    last = kv.Key;
                }
                else
                {
                    break;
                }
            }
            return last;
        }

        public override Type ConfigType => typeof(WishDrawTimesConfig);
        public override string ConfigFile => "Theme/WishDrawTimesConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    [Config]
    public partial class WishDrawTimesConfig : IConfig
    {
        public WishDrawTimesConfig()
        {
            m_HasBonus = true;
        }
    }
}
