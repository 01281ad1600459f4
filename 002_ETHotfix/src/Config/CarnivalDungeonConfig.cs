namespace ETHotfix
{
    /// <summary>
    /// A row of a carnival dungeon table: a theme table row (Loops, No, Name, Cond, Group) with the
    /// damage it asks for and the degrees it adds.
    /// </summary>
    public abstract class CarnivalDungeonConfig : ThemeConfig
    {
        public virtual long Damage { get; protected set; }
        public virtual int AddDegree { get; protected set; }
    }

    /// <summary>
    /// The base of the tables whose rows are CarnivalDungeonConfigs (a theme's own table).
    /// </summary>
    public abstract partial class CarnivalDungeonConfigCategory : ThemeConfigCategory
    {
    }
}
