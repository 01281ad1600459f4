namespace ETHotfix
{
    /// <summary>
    /// 活动组的主活动（组里的第一行）和全部活动。
    /// </summary>
    public partial class ThemeGroupConfig
    {
        public ThemesConfig Main => Configs.Count > 0 ? Configs[0] : null;

        public ThemesConfig[] GetValues()
        {
            return Configs.ToArray();
        }
    }
}
