namespace ETModel
{
    /// <summary>
    /// A title of the role (by its figure item id): its state (AppellationType) and, for a title
    /// that lasts a while, the time it ends.
    /// </summary>
    public class AppellationEns : IRoleEntity
    {
        public int Type { get => GetInt("t"); set => SetInt("t", value); }

        public long Time { get => GetLong("tm"); set => SetLong("tm", value); }

        public AppellationEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }
    }

    public class AppellationContainer : ARoleContainer<AppellationEns>
    {
        public override string DataKey => "appellations";

        public AppellationContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => new AppellationEns(this, index, db, isDirty);

        public AppellationEns GetEns(int id) => Get(id);
    }
}
