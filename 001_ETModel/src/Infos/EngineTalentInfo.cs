namespace ETModel
{
    /// <summary>
    /// The role's engine talents: the level of each talent ("lv": talent id → level); Level is
    /// their sum.
    /// </summary>
    public class EngineTalentInfo : IRoleObject
    {
        public override string DataKey => "enginetalent";

        public EngineTalentInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public DData Levels { get => GetData("lv"); set => Set("lv", value); }

        public int GetLevel(int id) => Levels?.QueryInt(id.ToString()) ?? 0;

        public int Level
        {
            get
            {
                DData levels = Levels;
                int level = 0;
                if (levels != null)
                    foreach (var item in levels)
                        level += levels.QueryInt(item.Key);
                return level;
            }
        }
    }
}
