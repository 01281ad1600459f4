namespace ETHotfix
{
    /// <summary>
    /// A row of a carnival dungeon level table.
    /// </summary>
    public abstract class CarnivalDungeonLevelConfig : IConfig
    {
        public virtual int Group { get; protected set; }
        public virtual int Level { get; protected set; }
    }

    /// <summary>
    /// The base of the tables whose rows are CarnivalDungeonLevelConfigs.
    /// </summary>
    public abstract partial class CarnivalDungeonLevelConfigCategory : ACategory<CarnivalDungeonLevelConfig>
    {
    }
}
