using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// An emblem of the role (an item stack: ClassId, IID from the index, "num"), with its level,
    /// its skills ("s", one skill id per slot) and the unit that wears it ("er", 0 for none).
    /// </summary>
    public class EmblemEns : ItemEns
    {
        public int Level { get => GetInt("lv"); set => SetInt("lv", value); }

        public long Equiper { get => GetLong("er"); set => SetLong("er", value); }

        public List<int> Skills { get => GetIntList("s"); set => Set("s", value); }

        public EmblemEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }
    }

    public class EmblemContainer : ARoleContainer<EmblemEns>
    {
        public override string DataKey => "emblems";

        public EmblemContainer(DDomain domain) : base(domain)
        {
        }

        protected override DEntity Construct(string index, DData db, bool isDirty) => new EmblemEns(this, index, db, isDirty);

        public EmblemEns Get(long iid) => Query<EmblemEns>(RadixHelper.UID(iid));
    }
}
