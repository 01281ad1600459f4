using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// A team's slots: Slots keeps slot =&gt; iid, IID2Slot and ID2Unit are its maps (rebuilt by
    /// Restore when the team is loaded).
    /// </summary>
    public static partial class TeamEnsExtension
    {
        public static void Restore(this TeamEns self)
        {
            self.IID2Slot.Clear();
            self.ID2Unit.Clear();
            DData slots = self.Slots;
            if (slots == null)
            {
                return;
            }
            foreach (KeyValuePair<string, object> pair in slots)
            {
                long iid = slots.QueryLong(pair.Key);
                if (iid > 0 && int.TryParse(pair.Key, out int slot))
                {
                    self.IID2Slot[iid] = slot;
                    self.ID2Unit[slot] = iid;
                }
            }
        }

        /// <summary>
        /// Puts the unit in the slot: the unit leaves the slot it held and the slot's former unit
        /// leaves the team.
        /// </summary>
        public static void UnitUp(this TeamEns self, int slot, UnitEns unit)
        {
            if (self.IID2Slot.TryGetValue(unit.IID, out int oldSlot))
            {
                self.UnitDown(oldSlot);
            }
            self.UnitDown(slot);
            DData slots = self.Slots ?? new DData();
            slots.SetLong(slot.ToString(), unit.IID);
            self.Slots = slots;
            self.IID2Slot[unit.IID] = slot;
            self.ID2Unit[slot] = unit.IID;
            self.Domain.SetActionDirty();
        }

        /// <summary>
        /// Empties the slot.
        /// </summary>
        public static void UnitDown(this TeamEns self, int slot)
        {
            if (!self.ID2Unit.TryGetValue(slot, out long iid))
            {
                return;
            }
            self.ID2Unit.Remove(slot);
            self.IID2Slot.Remove(iid);
            DData slots = self.Slots;
            slots.Remove(slot.ToString());
            self.Slots = slots;
            self.Domain.SetActionDirty();
        }

        public static bool HasUnit(this TeamEns self, long iid)
        {
            return self.IID2Slot.ContainsKey(iid);
        }

        /// <summary>
        /// The slot of the unit; 0 when it is not in the team.
        /// </summary>
        public static int GetSlot(this TeamEns self, long iid)
        {
            return self.IID2Slot.TryGetValue(iid, out int slot) ? slot : 0;
        }

        /// <summary>
        /// The unit of the class in the team; null when there is none.
        /// </summary>
        public static UnitEns GetUnitByUnitId(this TeamEns self, int unitId)
        {
            Role role = self.Domain;
            foreach (long iid in self.IID2Slot.Keys)
            {
                UnitEns unit = role.UnitContainer.GetUnit(iid) ?? role.SpecialUnit.GetSpecialUnit(iid);
                if (unit != null && unit.UnitId == unitId)
                {
                    return unit;
                }
            }
            return null;
        }

        public static bool HasUnitId(this TeamEns self, int unitId)
        {
            return self.GetUnitByUnitId(unitId) != null;
        }

        /// <summary>
        /// The slot of the unit of the class; 0 when the team has none.
        /// </summary>
        public static int GetSlotByUnitId(this TeamEns self, int unitId)
        {
            UnitEns unit = self.GetUnitByUnitId(unitId);
            return unit == null ? 0 : self.GetSlot(unit.IID);
        }
    }
}
