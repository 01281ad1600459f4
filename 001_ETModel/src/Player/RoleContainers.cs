namespace ETModel
{
    /// <summary>
    /// The role's containers of the entity classes of the model, each saved under its DataKey.
    /// </summary>
    public class ItemContainer : ARoleContainer<ItemEns>
    {
        public override string DataKey => "items";

        public ItemContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => ItemEns.Create(this, index, db, isDirty);
    }

    public class HolyItemContainer : ARoleContainer<HolyItemEns>
    {
        public override string DataKey => "holyitems";

        public HolyItemContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => HolyItemEns.Create(this, index, db, isDirty);
    }

    public class LodeContainer : ARoleContainer<LodeEns>
    {
        public override string DataKey => "lodes";

        public LodeContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => LodeEns.Create(this, index, db, isDirty);
    }

    public class RelicContainer : ARoleContainer<RelicEns>
    {
        public override string DataKey => "relics";

        public RelicContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => RelicEns.Create(this, index, db, isDirty);
    }

    public class ShapeContainer : ARoleContainer<ShapeEns>
    {
        public override string DataKey => "shapes";

        public ShapeContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => ShapeEns.Create(this, index, db, isDirty);
    }

    public class TeamContainer : ARoleContainer<TeamEns>
    {
        public override string DataKey => "teams";

        public TeamContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => new TeamEns(this, index, db, isDirty);
    }

    public class TeamPresetContainer : ARoleContainer<TeamPresetEns>
    {
        public override string DataKey => "presets";

        public TeamPresetContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => new TeamPresetEns(this, index, db, isDirty);
    }

    public class SecretMapNodeContainer : ARoleContainer<SecretMapNodeEns>
    {
        public override string DataKey => "smnodes";

        public SecretMapNodeContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => new SecretMapNodeEns(this, index, db);
    }

    public class SecretMapAssignContainer : ARoleContainer<SecretMapAssignEns>
    {
        public override string DataKey => "smassigns";

        public SecretMapAssignContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => new SecretMapAssignEns(this, index, db);
    }

    public class RewardBoardContainer : ARoleContainer<RewardBoardEns>
    {
        public override string DataKey => "rewardboard";

        public RewardBoardContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => new RewardBoardEns(this, index, db);
    }

    public class HeroSpiritContainer : ARoleContainer<HeroSpiritEns>
    {
        public override string DataKey => "spirits";

        public HeroSpiritContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => HeroSpiritEns.Create(this, index, db, isDirty);
    }

    /// <summary>
    /// Units by iid (the index is the iid's UID).
    /// </summary>
    public class UnitContainer : ARoleContainer<UnitEns>
    {
        public override string DataKey => "units";

        public UnitContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => UnitEns.Create(this, index, db, isDirty);

        public UnitEns Get(long iid) => Query<UnitEns>(RadixHelper.UID(iid));
    }

    /// <summary>
    /// Equipment in the bag by iid.
    /// </summary>
    public class EquipContainer : ARoleContainer<EquipEns>
    {
        public override string DataKey => "equips";

        public EquipContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => new EquipEns(this, index, db, isDirty);
    }

    /// <summary>
    /// Equipment worn by heroes, by iid.
    /// </summary>
    public class HeroEquipContainer : ARoleContainer<HeroEquipEns>
    {
        public override string DataKey => "heroequips";

        public HeroEquipContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => HeroEquipEns.Create(this, index, db, isDirty);

        public HeroEquipEns Get(long iid) => Query<HeroEquipEns>(RadixHelper.UID(iid));
    }
}
