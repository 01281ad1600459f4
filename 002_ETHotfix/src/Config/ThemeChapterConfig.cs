namespace ETHotfix
{
    /// <summary>
    /// A row of a theme chapter (level) table.
    /// </summary>
    public abstract partial class ThemeChapterConfig : IConfig
    {
        public virtual int Chapter { get; protected set; }
        public virtual int Level { get; protected set; }
        public virtual int No { get; protected set; }
        public virtual string Name { get; protected set; }
        public virtual int Map { get; protected set; }
        public virtual bool Repeat { get; protected set; }
        public virtual int Delay { get; protected set; }
        public virtual int PlotId { get; protected set; }
        public virtual int PlotId2 { get; protected set; }
        public virtual int PvpId { get; protected set; }
    }

    /// <summary>
    /// The base of the tables whose rows are ThemeChapterConfigs.
    /// </summary>
    public abstract partial class ThemeChapterConfigCategory : ACategory<ThemeChapterConfig>
    {
    }
}
