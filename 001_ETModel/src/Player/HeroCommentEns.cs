namespace ETModel
{
    /// <summary>
    /// The role's comment on a hero (by the hero's unit id).
    /// </summary>
    public class HeroCommentEns : IRoleEntity
    {
        public HeroCommentEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }
    }

    public class HeroCommentContainer : ARoleContainer<HeroCommentEns>
    {
        public override string DataKey => "herocomments";

        public HeroCommentContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => new HeroCommentEns(this, index, db, isDirty);
    }
}
