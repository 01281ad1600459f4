namespace ETModel
{
    /// <summary>
    /// The role's trial tower: the storey reached on each of its two sides.
    /// </summary>
    public class TrialTowerInfo : IRoleObject
    {
        public override string DataKey => "trialtower";

        public TrialTowerInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int GetStorey(bool left) => GetInt(left ? "sl" : "sr");
    }
}
