namespace ETHotfix
{
    /// <summary>
    /// A row of a theme draw table: one weighted prize.
    /// </summary>
    public abstract class ThemeDrawPropConfig : IConfig
    {
        public virtual int Group { get; protected set; }
        public virtual int ItemId { get; protected set; }
        public virtual int Num { get; protected set; }
        public virtual int Weight { get; protected set; }
        public virtual float Prop { get; protected set; }
        public virtual bool IsShow { get; protected set; }
        public virtual bool IsBroadcast { get; protected set; }
        public virtual int No { get; protected set; }
    }

    /// <summary>
    /// The base of the tables whose rows are ThemeDrawPropConfigs.
    /// </summary>
    public abstract partial class ThemeDrawPropConfigCategory : ACategory<ThemeDrawPropConfig>
    {
    }
}
