namespace ETModel
{
    /// <summary>
    /// The role's holy vault: the difficulty and level it reached and the stars it won.
    /// </summary>
    public class HolyVaultInfo : IRoleObject
    {
        public override string DataKey => "holyvault";

        public HolyVaultInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int Difficulty { get => GetInt("d"); set => SetInt("d", value); }

        public int Level { get => GetInt("l"); set => SetInt("l", value); }

        public int TotalStar { get => GetInt("ts"); set => SetInt("ts", value); }
    }
}
