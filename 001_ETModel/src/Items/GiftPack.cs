namespace ETModel
{
    /// <summary>
    /// A gift pack pushed to the role, by its type (GiftPacksConfig id): when it was pushed ("t"),
    /// when it was bought ("b", not since the push while it is not later than "t"), the gift row
    /// of its table ("i") and the pools picked for its custom rewards (CustomBonus, slots 1..).
    /// </summary>
    public class GiftPack : IRoleEntity
    {
        public static readonly FragmentValue CustomBonus = new FragmentValue("c", 16);

        public int Type { get; private set; }

        public long StartTime { get => GetLong("t"); set => SetLong("t", value); }

        public long BuyTime { get => GetLong("b"); set => SetLong("b", value); }

        public int GiftId { get => GetInt("i"); set => SetInt("i", value); }

        public GiftPack(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        protected override void OnCreated()
        {
            Type = int.Parse(Index);
        }
    }

    public class GiftPackContainer : ARoleContainer<GiftPack>
    {
        public override string DataKey => "giftpacks";

        public GiftPackContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => new GiftPack(this, index, db, isDirty);
    }
}
