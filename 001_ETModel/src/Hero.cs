/*
 * Wraps stored equipment-slot records for heroes. HeroEquipEns keeps the equipping hero's
 * identifier under the data key "er" and derives the equipped state from it, and ResonanceEquipEns
 * reuses that storage unchanged. Each type's static Create forwards its arguments to the matching
 * constructor.
 */
using System;
using MongoDB.Bson;

namespace ETModel
{
    public class HeroEquipEns : EquipEns
    {
        public static HeroEquipEns Create(DContainer container, string index, DData db, bool isDirty)
        {
            return new HeroEquipEns(container, index, db, isDirty);
        }

        public long Equiper
        {
            get
            {
                return GetLong("er");
            }
            set
            {
                SetLong("er", value);
            }
        }

        /// <summary>
        /// Equipped only while Equiper is positive; zero or a negative value counts as an empty
        /// slot.
        /// </summary>
        public override bool IsEquip => Equiper > 0;

        /** 返回是否是定制装备栏位 */
        public bool IsCustom => Index == "";

        public HeroEquipEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }
    }

    public class ResonanceEquipEns : HeroEquipEns
    {
        /// <summary>
        /// Declared with new so that ResonanceEquipEns.Create builds the subclass rather than the
        /// inherited HeroEquipEns.Create.
        /// </summary>
        public static new ResonanceEquipEns Create(DContainer container, string index, DData db, bool isDirty)
        {
            return new ResonanceEquipEns(container, index, db, isDirty);
        }
        
        public ResonanceEquipEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db,
            isDirty)
        {
        }
    }
}
