namespace ETHotfix
{
    /// <summary>
    /// A row of a theme display chapter table.
    /// </summary>
    public abstract class ThemeDisplayBaseChapterConfig : IConfig
    {
        public virtual int Chapter { get; protected set; }
        public virtual int Level { get; protected set; }
        public virtual int No { get; protected set; }
        public virtual string Name { get; protected set; }
        public virtual int Map { get; protected set; }
        public virtual int Self { get; protected set; }
        public virtual int Enemy { get; protected set; }
        public virtual bool Repeat { get; protected set; }
        public virtual int Delay { get; protected set; }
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
