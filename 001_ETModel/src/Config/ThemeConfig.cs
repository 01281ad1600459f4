namespace ETModel
{
    /// <summary>
    /// A row of a theme (event) table: the columns every theme table shares, read by the generated row classes that override them.
    /// </summary>
    public abstract partial class ThemeConfig : IConfig
    {
        /// <summary>
        /// The wish draw pool (ThemePoolConfig.WishDraw).
        /// </summary>
        public const int TypeWish = 30;

        /// <summary>
        /// The rune pool: the pool table lists none, so no theme is of this type.
        /// </summary>
        public const int TypeRune = 0;

        public virtual int Loops { get; protected set; }
        public virtual int No { get; protected set; }
        public virtual string Name { get; protected set; }
        public virtual int Cond { get; protected set; }
        public virtual int Cond2 { get; protected set; }
        public virtual string Product { get; protected set; }
        public virtual int Reset { get; protected set; }
        public virtual int Price { get; protected set; }
        public virtual string Icon { get; protected set; }
        public virtual int Group { get; protected set; }
        public virtual string Desc { get; protected set; }
        public virtual int Worth { get; protected set; }
        public virtual int[] CostItems { get; protected set; }
        public virtual int[] CostNums { get; protected set; }
        public virtual int UnlockType { get; protected set; }
        public virtual int UnlockValue { get; protected set; }
        public virtual string Tips { get; protected set; }
        public virtual int[] Custom { get; protected set; }
        public virtual bool Effect { get; protected set; }
    }

    /// <summary>
    /// The base of the tables whose rows are ThemeConfigs.
    /// </summary>
    public abstract partial class ThemeConfigCategory : ACategory<ThemeConfig>
    {
    }
}
