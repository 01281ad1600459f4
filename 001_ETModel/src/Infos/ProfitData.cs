namespace ETModel
{
    /// <summary>
    /// The role's profits: the player attributes (PlayerAttrConfig keys) that raise or lower its
    /// rewards, prices, counts and times, by attribute name.
    /// </summary>
    public class ProfitData : IRoleObject
    {
        public override string DataKey => "profit";

        public ProfitData(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public Fix64 GetAttr(string attr) => DB.QueryFix64(attr);
    }
}
