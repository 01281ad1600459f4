namespace ETModel
{
    /// <summary>
    /// The role's record in the castle's training camp.
    /// </summary>
    public class CastleTrainCampInfo : IRoleObject
    {
        public override string DataKey => "traincamp";

        public CastleTrainCampInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }
    }
}
