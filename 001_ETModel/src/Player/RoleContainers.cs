/*
 * Declares the role's containers, one per entity kind, each an ARoleContainer that stores its
 * entities under its DataKey and builds every entity it loads or creates through its Construct
 * override. Lookups by iid turn the iid into its RadixHelper.UID text, because that text is the
 * entity's index, so they are a single query. Lookups by class id scan all Values one by one, so
 * their cost grows with the container. ItemContainer is the only one here that takes amounts away:
 * CostItem and DropItem work on the list FindByClassId builds and remove emptied stacks as they
 * go.
 */
using System.Collections.Generic;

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

        /// <summary>
        /// The base container calls this for each entity it loads or creates, and ItemEns.Create
        /// receives the container, the index, the stored data and the dirty flag unchanged.
        /// </summary>
        protected override DEntity Construct(string index, DData db, bool isDirty) => ItemEns.Create(this, index, db, isDirty);

        /// <summary>
        /// The stack under the iid (an item without a stack limit is kept under its class id).
        /// </summary>
        public ItemEns GetItem(long iid) => Query<ItemEns>(RadixHelper.UID(iid));

        /// <summary>
        /// A missing stack reads as 0 instead of null.
        /// </summary>
        public int GetItemNumByIID(long iid) => GetItem(iid)?.Amount ?? 0;

        /// <summary>
        /// The caller picks the index. New belongs to the base container.
        /// </summary>
        public ItemEns Add(string index, DData data) => New(index, data);

        /// <summary>
        /// The stacks of the class; null when there is none unless create.
        /// </summary>
        public List<ItemEns> FindByClassId(int classId, bool create)
        {
            // The list is allocated only at the first match, so a class the role lacks allocates
            // nothing.
            List<ItemEns> list = null;
            foreach (ItemEns item in Values)
                if (item.ClassId == classId)
                    (list ??= new List<ItemEns>()).Add(item);
            // With create set, an empty list is returned instead of null, which lets CostItem and
            // DropItem loop without a null check.
            return list ?? (create ? new List<ItemEns>() : null);
        }

        /// <summary>
        /// Adds up Amount over every stack of the class, and gives 0 when there is none.
        /// </summary>
        public int GetItemNum(int classId)
        {
            int num = 0;
            foreach (ItemEns item in Values)
                if (item.ClassId == classId)
                    num += item.Amount;
            return num;
        }

        /// <summary>
        /// Takes amount of the class from its stacks (a stack taken to 0 goes); what could not be
        /// taken.
        /// </summary>
        public int CostItem(int classId, int amount)
        {
            // The loop walks the separate list FindByClassId built, so calling Remove on the
            // container inside the loop leaves the iteration intact. Stacks are drained in the
            // order Values yields them.
            foreach (ItemEns item in FindByClassId(classId, true))
            {
                // Example: with stacks of 5 and 10 and an amount of 7, the first stack gives 5
                // (amount 2) and is removed, the second gives 2 and drops to 8, and the loop
                // stops.
                int take = System.Math.Min(item.Amount, amount);
                amount -= take;
                // A stack that gives everything it has is removed instead of being left at 0.
                if (take == item.Amount)
                    Remove(item.Index);
                else
                    item.Amount -= take;
                if (amount <= 0)
                    break;
            }
            // Nothing is put back when the total falls short. With a single stack of 3 and an
            // amount of 7, the stack is removed and 4 is returned, so an all-or-nothing cost needs
            // GetItemNum checked first.
            return amount;
        }

        /// <summary>
        /// Removes every stack of the class; the amount removed.
        /// </summary>
        public int DropItem(int classId)
        {
            int num = 0;
            // Each Amount is read before its stack is removed.
            foreach (ItemEns item in FindByClassId(classId, true))
            {
                num += item.Amount;
                Remove(item.Index);
            }
            return num;
        }
    }

    public class HolyItemContainer : ARoleContainer<HolyItemEns>
    {
        public override string DataKey => "holyitems";

        public HolyItemContainer(DDomain domain) : base(domain)
        {
        }

        /// <summary>
        /// Holy items, lodes, relics and shapes only supply their key and factory; every lookup
        /// comes from the base container.
        /// </summary>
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

        /// <summary>
        /// TeamEns and TeamPresetEns are built with their constructors instead of a Create factory.
        /// </summary>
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

        /// <summary>
        /// The secret map and reward board entities get only the container, index and data, and
        /// isDirty is not passed to them.
        /// </summary>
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

    public partial class HeroSpiritContainer : ARoleContainer<HeroSpiritEns>
    {
        public override string DataKey => "spirits";

        public HeroSpiritContainer(DDomain domain) : base(domain)
        {
        }

        /// <summary>
        /// HeroSpiritEns.Create gets the same four arguments as the item and unit factories.
        /// </summary>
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

        /// <summary>
        /// This is the same factory SpecialUnitContainer uses, so both containers hold UnitEns
        /// under the same rules.
        /// </summary>
        protected override DEntity Construct(string index, DData db, bool isDirty) => UnitEns.Create(this, index, db, isDirty);

        /// <summary>
        /// The index is the unit's iid in UID form, so finding a unit by iid needs no scan.
        /// </summary>
        public UnitEns GetUnit(long iid) => Query<UnitEns>(RadixHelper.UID(iid));

        /// <summary>
        /// The iids of the units of the class.
        /// </summary>
        public List<long> GetUnitList(int classId)
        {
            // Each call builds a new list, which is empty rather than null when the role has no
            // unit of the class.
            List<long> list = new List<long>();
            foreach (UnitEns unit in Values)
                if (unit.UnitId == classId)
                    list.Add(unit.IID);
            return list;
        }

        /// <summary>
        /// Builds the whole iid list only to count it.
        /// </summary>
        public int GetCount(int classId) => GetUnitList(classId).Count;

        /// <summary>
        /// Stops at the first match instead of counting.
        /// </summary>
        public bool HasUnit(int classId) => GetUnitByClassId(classId) != null;

        /// <summary>
        /// A unit of the class (sortType 0, the only one callers give: the first found); null
        /// when the role has none.
        /// </summary>
        public UnitEns GetUnitByClassId(int classId, int sortType = 0)
        {
            foreach (UnitEns unit in Values)
                if (unit.UnitId == classId)
                    return unit;
            return null;
        }

        /// <summary>
        /// The part of the class at the quality; null when the role has none.
        /// </summary>
        public UnitEns GetPart(int unitId, int quality)
        {
            // Both the class and the quality must match, and the first such unit in Values order
            // is returned.
            foreach (UnitEns unit in Values)
                if (unit.UnitId == unitId && unit.Quality == quality)
                    return unit;
            return null;
        }
    }

    /// <summary>
    /// Units kept apart from the main ones, by iid.
    /// </summary>
    public class SpecialUnitContainer : ARoleContainer<UnitEns>
    {
        public override string DataKey => "specialunits";

        public SpecialUnitContainer(DDomain domain) : base(domain)
        {
        }

        /// <summary>
        /// Units here are indexed by the UID of their iid, the same as in UnitContainer.
        /// </summary>
        protected override DEntity Construct(string index, DData db, bool isDirty) => UnitEns.Create(this, index, db, isDirty);

        public UnitEns GetSpecialUnit(long iid) => Query<UnitEns>(RadixHelper.UID(iid));

        public int GetCount(int classId)
        {
            // Counts one per unit entry, unlike EquipContainer.GetCount, which adds up Amount.
            int count = 0;
            foreach (UnitEns unit in Values)
                if (unit.UnitId == classId)
                    ++count;
            return count;
        }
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

        public EquipEns Get(long iid) => Query<EquipEns>(RadixHelper.UID(iid));

        public int GetCount(int classId)
        {
            int count = 0;
            // Adds Amount, so an entry that holds several pieces counts each of them.
            foreach (EquipEns equip in Values)
                if (equip.ClassId == classId)
                    count += equip.Amount;
            return count;
        }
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

        /// <summary>
        /// Worn equipment is built through HeroEquipEns.Create, while bag equipment uses the
        /// EquipEns constructor.
        /// </summary>
        protected override DEntity Construct(string index, DData db, bool isDirty) => HeroEquipEns.Create(this, index, db, isDirty);

        /// <summary>
        /// Same UID index as EquipContainer.Get, but it searches only the worn set, so an iid in
        /// the bag returns null here.
        /// </summary>
        public HeroEquipEns Get(long iid) => Query<HeroEquipEns>(RadixHelper.UID(iid));
    }
}
