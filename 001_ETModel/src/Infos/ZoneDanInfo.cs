namespace ETModel
{
    /// <summary>
    /// The role's record in the zone's dan (rank) matches.
    /// </summary>
    public class ZoneDanInfo : IRoleObject
    {
        public override string DataKey => "zonedan";

        public ZoneDanInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }
    }
}
