namespace ETHotfix
{
    /// <summary>
    /// A row of a theme display chapter table: a theme chapter row (ThemeDisplayBattleField keeps
    /// it as its ThemeChapterConfig) with the two sides' teams.
    /// </summary>
    public abstract class ThemeDisplayBaseChapterConfig : ThemeChapterConfig
    {
        public virtual int Self { get; protected set; }
        public virtual int Enemy { get; protected set; }
    }

    /// <summary>
    /// The base of the tables whose rows are ThemeDisplayBaseChapterConfigs: a theme chapter table
    /// (the display theme's checks read it as their ThemeChapterConfigCategory).
    /// </summary>
    public abstract class ThemeDisplayBaseChapterConfigCategory : ThemeChapterConfigCategory
    {
        /// <summary>
        /// The first row of that level, or null.
        /// </summary>
        public new ThemeDisplayBaseChapterConfig GetConfig(int level)
        {
            foreach (ThemeChapterConfig config in dict.Values)
            {
                if (config.Level == level)
                    return (ThemeDisplayBaseChapterConfig)config;
            }
            return null;
        }
    }
}
