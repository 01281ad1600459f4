using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The resonance's slots and level: Units holds the iid of each slot (locked ones too), the
    /// first SlotCount slots are open, and the resonating units share UnitLevel.
    /// </summary>
    public static partial class ResonanceInfoExtension
    {
        /// <summary>
        /// A loaded resonance lets go of the units the role no longer has.
        /// </summary>
        public static void Awake(ResonanceInfo self)
        {
            self.TryRefreshResonateUnits();
        }

        public static int GetUnitSlotCount(this ResonanceInfo self)
        {
            return System.Math.Max(self.Units.Count, self.SlotCount);
        }

        public static bool IsUnitSlotUnlock(this ResonanceInfo self, int slot)
        {
            return slot >= 0 && slot < self.SlotCount;
        }

        /// <summary>
        /// The iid in the slot; 0 for an empty one.
        /// </summary>
        public static long GetUnit(this ResonanceInfo self, int slot)
        {
            List<long> units = self.Units;
            return slot >= 0 && slot < units.Count ? units[slot] : 0;
        }

        /// <summary>
        /// True when the unit is in an open slot.
        /// </summary>
        public static bool UnitInResonance(this ResonanceInfo self, long iid)
        {
            if (iid <= 0)
            {
                return false;
            }
            int slot = self.Units.IndexOf(iid);
            return slot >= 0 && self.IsUnitSlotUnlock(slot);
        }

        public static bool CheckUnit(this ResonanceInfo self, long iid)
        {
            return self.UnitInResonance(iid);
        }

        public static int GetEffectiveUnitLevel(this ResonanceInfo self)
        {
            return self.UnitLevel;
        }

        public static int GetEffectiveUnitLevelStep(this ResonanceInfo self)
        {
            return self.UnitLevelStep;
        }

        /// <summary>
        /// Empties the slots of units the role no longer has; true when a slot changed.
        /// </summary>
        public static bool TryRefreshResonateUnits(this ResonanceInfo self)
        {
            List<long> units = self.Units;
            bool changed = false;
            for (int i = 0; i < (units?.Count ?? 0); i++)
            {
                if (units[i] > 0 && self.Domain.UnitContainer.GetUnit(units[i]) == null)
                {
                    units[i] = 0;
                    changed = true;
                }
            }
            if (changed)
            {
                self.Units = units;
            }
            return changed;
        }

        /// <summary>
        /// After the role's units changed: the slots keep only units it has, and the level
        /// follows them.
        /// </summary>
        public static void RefreshLevelLimit(this ResonanceInfo self)
        {
            if (self.TryRefreshResonateUnits())
            {
                self.RefreshHeroResonance(false);
            }
        }

        /// <summary>
        /// The shared level is the lowest level of the units in the open slots (0 while one is
        /// empty); without unlockMax it stays within the top level set by SetResonateLevel.
        /// </summary>
        public static void RefreshHeroResonance(this ResonanceInfo self, bool unlockMax)
        {
            int level = int.MaxValue;
            for (int i = 0; i < self.SlotCount; i++)
            {
                UnitEns unit = self.Domain.UnitContainer.GetUnit(self.GetUnit(i));
                level = System.Math.Min(level, unit?.Level ?? 0);
            }
            if (level == int.MaxValue)
            {
                level = 0;
            }
            if (!unlockMax && self.MaxLevel > 0)
            {
                level = System.Math.Min(level, self.MaxLevel);
            }
            self.UnitLevel = level;
        }

        /// <summary>
        /// Sets the top level and step of the resonance and its level; false when they are
        /// already so.
        /// </summary>
        public static bool SetResonateLevel(this ResonanceInfo self, int level, int step)
        {
            if (self.MaxLevel == level && self.MaxLevelStep == step)
            {
                return false;
            }
            self.MaxLevel = level;
            self.MaxLevelStep = step;
            self.UnitLevel = level;
            self.UnitLevelStep = step;
            return true;
        }

        /// <summary>
        /// Takes the unit out of its slot; true when it was in one.
        /// </summary>
        public static bool UnitDown(this ResonanceInfo self, long iid)
        {
            List<long> units = self.Units;
            int slot = units.IndexOf(iid);
            if (iid <= 0 || slot < 0)
            {
                return false;
            }
            units[slot] = 0;
            self.Units = units;
            return true;
        }
    }
}
