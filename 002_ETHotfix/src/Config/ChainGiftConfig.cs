using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// A row of a chain gift table (gifts bought one after another): a theme table row (Group,
    /// Loops, No, Name, Cond, UnlockType, Product, Price, Icon, Custom), read through the theme.
    /// </summary>
    public abstract class ChainGiftConfig : ThemeConfig
    {
    }

    /// <summary>
    /// The base of the tables whose rows are ChainGiftConfigs.
    /// </summary>
    public abstract class ChainGiftConfigCategory : ThemeConfigCategory
    {
        private readonly Dictionary<int, ChainGiftGroupConfig> m_Groups = new Dictionary<int, ChainGiftGroupConfig>();

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Groups.Clear();
            foreach (ChainGiftConfig config in dict.Values)
            {
                if (!m_Groups.TryGetValue(config.Group, out ChainGiftGroupConfig group))
                {
                    group = new ChainGiftGroupConfig(config.Group);
                    m_Groups.Add(config.Group, group);
                }
                group.Configs.Add(config);
            }
        }

        /// <summary>
        /// The rows of one Group in table order, or null when the table has none.
        /// </summary>
        public ChainGiftGroupConfig GetGroup(int group)
        {
            m_Groups.TryGetValue(group, out ChainGiftGroupConfig config);
            return config;
        }
    }

    /// <summary>
    /// The rows of one Group of a chain gift table.
    /// </summary>
    public class ChainGiftGroupConfig
    {
        public int Group { get; }

        public List<ChainGiftConfig> Configs { get; } = new List<ChainGiftConfig>();

        public int Count => Configs.Count;

        public ChainGiftGroupConfig(int group)
        {
            Group = group;
        }
    }
}
