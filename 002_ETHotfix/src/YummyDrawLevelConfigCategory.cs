/*
 * Indexes yummy-draw level configs by Group and Level after loading and exposes the category
 * through Instance once EndInit runs; lookups return null or 0 for an unknown group.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(Common.ConfigType.Config)]
    public class YummyDrawLevelConfigCategory : ACategory<YummyDrawLevelConfig>
    {
        private Dictionary<int, Dictionary<int, YummyDrawLevelConfig>> m_Groups;

        public static YummyDrawLevelConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Groups = new Dictionary<int, Dictionary<int, YummyDrawLevelConfig>>();
            foreach (var cfg in dict.Values)
            {
                m_Groups.Add(cfg.Group, cfg.Level, cfg);
            }
        }

        public YummyDrawLevelConfig GetConfig(int group, int level)
        {
            if (!m_Groups.TryGetValue(group, out var levels))
            {
                return null;
            }
            // A request above the group's size is clamped to the level equal to the entry count,
            // so with five levels a request for 8 reads level 5. This assumes levels are numbered
            // from 1 without gaps; a level below every key is not clamped and yields null.
            if (level > levels.Count)
            {
                level = levels.Count;
            }
            if (levels.TryGetValue(level, out var cfg))
            {
                return cfg;
            }
            return null;
        }

        public int GetGroupCount(int group)
        {
            if (!m_Groups.TryGetValue(group, out var levels))
            {
                return 0;
            }
            return levels.Count;
        }

        public override Type ConfigType => typeof(YummyDrawLevelConfig);
        public override string ConfigFile => "Theme/YummyDrawLevelConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    [Config]
    public partial class YummyDrawLevelConfig : IConfig
    {
        public YummyDrawLevelConfig()
        {
            m_HasBonus = true;
        }
    }
}
