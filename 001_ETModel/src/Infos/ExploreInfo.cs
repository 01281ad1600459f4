namespace ETModel
{
    /// <summary>
    /// The role's exploration: the chapter and the level of the story map it explores.
    /// </summary>
    public class ExploreInfo : IRoleObject
    {
        public override string DataKey => "explore";

        public ExploreInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int Chapter { get => GetInt("c", 1); set => SetInt("c", value); }

        public int Level { get => GetInt("l", 1); set => SetInt("l", value); }

        public (int chapter, int level) GetChapterLevel() => (Chapter, Level);
    }
}
