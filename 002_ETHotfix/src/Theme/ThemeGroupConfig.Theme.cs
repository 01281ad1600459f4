/*
 * Reads a theme group's rows from its Configs list.
 */
namespace ETHotfix
{
    /// <summary>
    /// 活动组的主活动（组里的第一行）和全部活动。
    /// </summary>
    public partial class ThemeGroupConfig
    {
        public ThemesConfig Main => Configs.Count > 0 ? Configs[0] : null;

        /// <summary>
        /// 组里活动池（ThemeId）为 themeId 的活动；没有为 null。
        /// </summary>
        public ThemesConfig GetConfigByType(int themeId)
        {
            // List.Find returns the first match, so if two rows share a ThemeId only the earlier
            // one comes back.
            return Configs.Find(c => c.ThemeId == themeId);
        }

        public ThemesConfig[] GetValues()
        {
            // Returns a new array on each call; changing it does not change Configs.
            return Configs.ToArray();
        }
    }
}
