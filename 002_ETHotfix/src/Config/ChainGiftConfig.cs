namespace ETHotfix
{
    /// <summary>
    /// A row of a chain gift table (gifts bought one after another).
    /// </summary>
    public abstract class ChainGiftConfig : IConfig
    {
        public virtual int Group { get; protected set; }
        public virtual int Loops { get; protected set; }
        public virtual int No { get; protected set; }
        public virtual string Name { get; protected set; }
        public virtual int Cond { get; protected set; }
        public virtual int UnlockType { get; protected set; }
        public virtual string Product { get; protected set; }
        public virtual int Price { get; protected set; }
        public virtual string Icon { get; protected set; }
        public virtual int[] Custom { get; protected set; }
    }

    /// <summary>
    /// The base of the tables whose rows are ChainGiftConfigs.
    /// </summary>
    public abstract class ChainGiftConfigCategory : ACategory<ChainGiftConfig>
    {
    }
}
