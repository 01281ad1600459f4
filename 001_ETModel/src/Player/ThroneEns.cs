using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// A throne of the role: its class, star and level, the units placed on it (by iid, 0 for an
    /// empty seat) and the throne injected into it (Inject, an id; 0 for none).
    /// </summary>
    public partial class ThroneEns : IRoleEntity
    {
        public long IID { get; private set; }

        /// <summary>
        /// The throne's class: a role's thrones are kept under their class id (Role.AddThrone).
        /// </summary>
        public int ClassId { get; private set; }

        public int Star { get => GetInt("st"); set => SetInt("st", value); }

        public int Level { get => GetInt("lv"); set => SetInt("lv", value); }

        public long Inject { get => GetLong("inj"); set => SetLong("inj", value); }

        public List<long> Units { get => GetLongList("us"); set => Set("us", value); }

        public static ThroneEns Create(DContainer container, string index, DData db, bool isDirty)
        {
            return new ThroneEns(container, index, db, isDirty);
        }

        public ThroneEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        protected override void OnCreated()
        {
            IID = RadixHelper.UID(Index);
            ClassId = int.Parse(Index);
        }
    }

    public class ThroneContainer : ARoleContainer<ThroneEns>
    {
        public override string DataKey => "thrones";

        public ThroneContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => new ThroneEns(this, index, db, isDirty);
    }
}
