namespace ETModel
{
    /// <summary>
    /// The levels of the zodiac's attributes ("lv": attribute id → level).
    /// </summary>
    public class ZodiacInfo : IRoleObject
    {
        public override string DataKey => "zodiac";

        public ZodiacInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public DData Levels { get => GetData("lv"); set => Set("lv", value); }

        public int GetLevel(int id) => Levels?.QueryInt(id.ToString()) ?? 0;
    }
}
