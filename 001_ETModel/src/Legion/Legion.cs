namespace ETModel
{
    /// <summary>
    /// A guild (军团): the domain of its records (ILegionObject/ILegionContainer), kept in the
    /// common store under "legion:&lt;guid&gt;". Partial: the guild model adds its members and records.
    /// </summary>
    public partial class Legion : DDomain
    {
        public const string DOMAIN_PREFIX = "legion:";

        public readonly long Guid;

        public override Redis Redis => Redis.COMMON;

        public Legion(long guid) : base(DOMAIN_PREFIX + RadixHelper.UID(guid))
        {
            Guid = guid;
            Members = new LegionMemberContainer(this);
            Profile = new LegionProfile(this);
        }
    }
}
