namespace ETHotfix
{
    /// <summary>
    /// A row of a carnival dungeon table.
    /// </summary>
    public abstract class CarnivalDungeonConfig : IConfig
    {
        public virtual int Loops { get; protected set; }
        public virtual int No { get; protected set; }
        public virtual string Name { get; protected set; }
        public virtual int Cond { get; protected set; }
        public virtual long Damage { get; protected set; }
        public virtual int Group { get; protected set; }
        public virtual int AddDegree { get; protected set; }
    }

    /// <summary>
    /// The base of the tables whose rows are CarnivalDungeonConfigs.
    /// </summary>
    public abstract class CarnivalDungeonConfigCategory : ACategory<CarnivalDungeonConfig>
    {
    }
}
