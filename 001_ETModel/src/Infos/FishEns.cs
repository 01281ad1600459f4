/*
 * Keeps the fish the role caught, one entity per fish id, in a container stored under "fishs". The
 * container builds each entry from its index string and data, and the entry takes its numeric ID
 * from that index.
 */
namespace ETModel
{
    /// <summary>
    /// A fish the role caught (by fish id) and the experience it gathered.
    /// </summary>
    public class FishEns : IRoleEntity
    {
        public int ID { get; private set; }

        public int FishExp { get => GetInt("exp"); set => SetInt("exp", value); }

        public FishEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        protected override void OnCreated()
        {
            // The index must be a decimal fish id; any other text makes int.Parse throw while the
            // entry is being created.
            ID = int.Parse(Index);
        }
    }

    public class FishContainer : ARoleContainer<FishEns>
    {
        public override string DataKey => "fishs";

        public FishContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => new FishEns(this, index, db, isDirty);
    }
}
