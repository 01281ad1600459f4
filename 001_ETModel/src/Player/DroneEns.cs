namespace ETModel
{
    /// <summary>
    /// A drone of the role (by its class id) and its level.
    /// </summary>
    public class DroneEns : IRoleEntity
    {
        public int ClassId { get; private set; }

        public int Level { get => GetInt("lv"); set => SetInt("lv", value); }

        public DroneEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        protected override void OnCreated()
        {
            ClassId = int.Parse(Index);
        }
    }

    public class DroneContainer : ARoleContainer<DroneEns>
    {
        public override string DataKey => "drones";

        public DroneContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => new DroneEns(this, index, db, isDirty);
    }
}
