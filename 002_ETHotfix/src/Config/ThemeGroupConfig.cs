/*
 * Groups themes by GroupId: Create makes a group whose Id is the first theme's GroupId and holds
 * that theme, and Add appends more without checking their GroupId, so Configs keeps the order of
 * the calls.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The themes of one GroupId, in table order (ThemesConfigCategory.GetGroup).
    /// </summary>
    public partial class ThemeGroupConfig
    {
        public int Id { get; private set; }

        public List<ThemesConfig> Configs { get; } = new List<ThemesConfig>();

        public static ThemeGroupConfig Create(ThemesConfig config)
        {
            ThemeGroupConfig group = new ThemeGroupConfig { Id = config.GroupId };
            group.Add(config);
            return group;
        }

        public void Add(ThemesConfig config)
        {
            Configs.Add(config);
        }
    }
}
