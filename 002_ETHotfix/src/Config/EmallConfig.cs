/*
 * This is the abstract row of the shop tables. Every column is a virtual property with a protected
 * setter, so each shop table's row class overrides the columns it has. EmallConfigCategory adds
 * nothing to ACategory and is only the shared base type for those tables.
 */
namespace ETHotfix
{
    /// <summary>
    /// A row of an e-mall (shop) table.
    /// </summary>
    public abstract class EmallConfig : IConfig
    {
        public virtual string ProductId { get; protected set; }
        public virtual bool IsVoucher { get; protected set; }
        public virtual bool Disable { get; protected set; }
        public virtual int Type { get; protected set; }
        public virtual int Limit { get; protected set; }
        /// <summary>
        /// If a table does not override WeekDays, it stays null, as do Name, Title, Content and
        /// ProductId.
        /// </summary>
        public virtual int[] WeekDays { get; protected set; }
        public virtual int Require { get; protected set; }
        public virtual int Theme { get; protected set; }
        public virtual int Price { get; protected set; }
        public virtual int Voucher { get; protected set; }
        public virtual string Name { get; protected set; }
        public virtual string Title { get; protected set; }
        public virtual string Content { get; protected set; }
    }

    /// <summary>
    /// The base of the tables whose rows are EmallConfigs.
    /// </summary>
    public abstract class EmallConfigCategory : ACategory<EmallConfig>
    {
    }
}
