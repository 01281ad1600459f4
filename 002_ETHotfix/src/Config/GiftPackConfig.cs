namespace ETHotfix
{
    /// <summary>
    /// A row of a gift pack table.
    /// </summary>
    public abstract class GiftPackConfig : IConfig
    {
        public virtual int Stage { get; protected set; }
        public virtual int Rank { get; protected set; }
        public virtual int Cond { get; protected set; }
        public virtual int Bonus { get; protected set; }
        public virtual int[] Custom { get; protected set; }
        public virtual int PopupLevel { get; protected set; }
        public virtual int[] CondArgs { get; protected set; }
    }

    /// <summary>
    /// The base of the tables whose rows are GiftPackConfigs.
    /// </summary>
    public abstract class GiftPackConfigCategory : ACategory<GiftPackConfig>
    {
    }
}
