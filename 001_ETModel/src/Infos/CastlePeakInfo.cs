namespace ETModel
{
    /// <summary>
    /// The role's castle peak: the region it fights in.
    /// </summary>
    public class CastlePeakInfo : IRoleObject
    {
        public override string DataKey => "castlepeak";

        public CastlePeakInfo(DDomain domain, DData db = null) : base(domain, db)
        {
        }

        public int Region { get => GetInt("r"); set => SetInt("r", value); }
    }
}
