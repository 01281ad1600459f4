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
    /// The base of the tables whose rows are ThemeDisplayBaseChapterConfigs.
    /// </summary>
    public abstract class ThemeDisplayBaseChapterConfigCategory : ACategory<ThemeDisplayBaseChapterConfig>
    {
        /// <summary>
        /// The first row of that level, or null.
        /// </summary>
        public ThemeDisplayBaseChapterConfig GetConfig(int level)
        {
            foreach (ThemeDisplayBaseChapterConfig config in dict.Values)
            {
                if (config.Level == level)
                    return config;
            }
            return null;
        }
    }
}
