namespace ETHotfix
{
    /// <summary>
    /// A row of a theme display table.
    /// </summary>
    public abstract class ThemeDisplayBaseConfig : IConfig
    {
        public virtual int No { get; protected set; }
        public virtual int Cond { get; protected set; }
        public virtual int UnitId { get; protected set; }
        public virtual int[] Heroes { get; protected set; }
        public virtual int Dress { get; protected set; }
    }

    /// <summary>
    /// The base of the tables whose rows are ThemeDisplayBaseConfigs.
    /// </summary>
    public abstract class ThemeDisplayBaseConfigCategory : ACategory<ThemeDisplayBaseConfig>
    {
    }
}
