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

        /// <summary>
        /// The gift a pushed pack holds (GiftPack "i"): the row's id.
        /// </summary>
        public int GiftId => Id;

        /// <summary>
        /// The custom reward slots the buyer fills, one a Custom entry.
        /// </summary>
        public int CustomNum => Custom?.Length ?? 0;
    }

    /// <summary>
    /// The base of the tables whose rows are GiftPackConfigs.
    /// </summary>
    public abstract class GiftPackConfigCategory : ACategory<GiftPackConfig>
    {
        /// <summary>
        /// The gift of a pushed pack, by its id (GiftPackConfig.GiftId); null when the table lacks it.
        /// </summary>
        public GiftPackConfig GetConfig(int giftId)
        {
            return Get(giftId);
        }
    }
}
