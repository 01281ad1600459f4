namespace ETModel
{
    /// <summary>
    /// The role's daily boss: the runs it bought today.
    /// </summary>
    public class DailyBossInfo : IRoleObject
    {
        public override string DataKey => "dailyboss";

        public DailyBossInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int BattleBuy { get => GetInt("bb"); set => SetInt("bb", value); }
    }
}
