/*
 * The artifacts of the role are entities of a container stored under the key "collections". Each
 * entity is indexed by its item id, written as a string. The container builds a CollectionEns for
 * every stored index through Construct.
 */
namespace ETModel
{
    /// <summary>
    /// An artifact of the role's collection (by item id): whether it is active, its star and
    /// level.
    /// </summary>
    public class CollectionEns : IRoleEntity
    {
        public int ID { get; private set; }

        public bool IsActive { get => GetBoolean("a"); set => SetBoolean("a", value); }

        public int Star { get => GetInt("st"); set => SetInt("st", value); }

        public int Level { get => GetInt("lv"); set => SetInt("lv", value); }

        public CollectionEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        protected override void OnCreated()
        {
            // Index has to be a decimal integer. An index that is not makes int.Parse throw while
            // the entity is being created.
            ID = int.Parse(Index);
        }
    }

    public class CollectionContainer : ARoleContainer<CollectionEns>
    {
        public override string DataKey => "collections";

        public CollectionContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => new CollectionEns(this, index, db, isDirty);
    }
}
