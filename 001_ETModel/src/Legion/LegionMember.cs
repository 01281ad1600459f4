namespace ETModel
{
    /// <summary>
    /// A member of a guild (by the role's guid): the figure keys the guild shows of it.
    /// </summary>
    public class LegionMember : DEntity
    {
        public LegionMember(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }
    }

    /// <summary>
    /// The members of a guild by the roles' guids ("members").
    /// </summary>
    public class LegionMemberContainer : ILegionContainer
    {
        public override string DataKey => "members";

        public LegionMemberContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => new LegionMember(this, index, db, isDirty);
    }

    public partial class Legion
    {
        private LegionMemberContainer m_Members;

        public LegionMemberContainer Members => m_Members ??= new LegionMemberContainer(this);

        public LegionMember GetMember(long guid) => Members.Query<LegionMember>(RadixHelper.UID(guid));
    }
}
