namespace ETModel
{
    /// <summary>
    /// A drone of the role (by its class id) and its level.
    /// </summary>
    public class DroneEns : IRoleEntity
    {
        public int ClassId { get; private set; }

        public int Level { get => GetInt("lv"); set => SetInt("lv", value); }

        private static readonly BitFlagValue s_Slots = new BitFlagValue("sl", 1);

        /// <summary>
        /// Whether the slot of the drone is open.
        /// </summary>
        public bool CheckDroneSlot(int slot) => s_Slots.Check(this, slot);

        public void SetDroneSlot(int slot, bool flag) => s_Slots.Set(this, slot, flag);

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
