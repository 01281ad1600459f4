namespace ETModel
{
    /// <summary>
    /// The role's challenge dungeon: the chapter and the level in it that it stands at.
    /// </summary>
    public class ChallengeDungeonInfo : IRoleObject
    {
        public override string DataKey => "cdungeon";

        public ChallengeDungeonInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int Chapter { get => GetInt("c", 1); set => SetInt("c", value); }

        public int Level { get => GetInt("l", 1); set => SetInt("l", value); }
    }
}
