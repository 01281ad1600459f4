namespace ETModel
{
    /// <summary>
    /// The role's collection stele: whether collections drawn at full star are decomposed at once.
    /// </summary>
    public class CollectionSteleInfo : IRoleObject
    {
        public override string DataKey => "stele";

        public CollectionSteleInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public bool AutoDecompose { get => GetBoolean("ad"); set => SetBoolean("ad", value); }
    }
}
