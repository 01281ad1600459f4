using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The player's item rules the role's rules call on Player: the bag's room, the time boxes,
    /// taking thrones and emblems off a unit, rolling back a holy item.
    /// </summary>
    public static class PlayerItemExtension
    {
        /// <summary>
        /// True when the bag has room for amount more grids.
        /// </summary>
        public static bool CheckBagAmount(this Player self, int classId, int amount)
        {
            return self.Role.GetUsedSpace() + amount <= ItemContainerExtension.MaxGridCount;
        }

        public static bool CheckCost(this Player self, int classId, int amount)
        {
            return self.Role.CheckCost(classId, amount);
        }

        public static void UseCoinBox(this Player self, int count, bool isShop)
        {
            GiveBox(self.Role, self.GetCoinBox(count, isShop));
        }

        public static void UseUnitExpBox(this Player self, int count)
        {
            GiveBox(self.Role, self.GetUnitExpBox(count));
        }

        public static void UseDustBox(this Player self, int count)
        {
            GiveBox(self.Role, self.GetDustBox(count));
        }

        public static void UseExpBox(this Player self, int count)
        {
            GiveBox(self.Role, self.GetExpBox(count));
        }

        private static void GiveBox(Role role, RewardInfos box)
        {
            foreach (RewardInfo info in box.Rewards.Values)
                role.GiveBonus(info.Id, (int)info.Num, "打开宝箱", info.MagicType);
        }

        /// <summary>
        /// Frees the seat the unit holds on a throne.
        /// </summary>
        public static void TakeOffThrone(this Player self, long unitIID, bool isRemove)
        {
            foreach (ThroneEns throne in self.Role.Thrones.Values)
            {
                List<long> units = throne.Units;
                int pos = units?.IndexOf(unitIID) ?? -1;
                if (pos < 0)
                    continue;
                units[pos] = 0;
                throne.Units = units;
            }
        }

        /// <summary>
        /// Takes the emblem off the unit (emblemIID 0: the slot is empty).
        /// </summary>
        public static void TakeOffEmblem(this Player self, long emblemIID, long unitIID, bool isRemove)
        {
            if (emblemIID <= 0)
                return;
            EmblemEns emblem = self.Role.Emblems.Get(emblemIID);
            if (emblem != null && emblem.Equiper == unitIID)
                emblem.Equiper = 0;
            UnitEns unit = self.Role.GetUnit(unitIID);
            if (unit == null)
                return;
            if (unit.EmblemSlot1 == emblemIID)
                unit.EmblemSlot1 = 0;
            if (unit.EmblemSlot2 == emblemIID)
                unit.EmblemSlot2 = 0;
        }

        /// <summary>
        /// The unit's holy item goes when its last copy that holds it leaves the role.
        /// </summary>
        public static void RollbackHolyItem(this Player self, int unitId, string logFrom)
        {
            self.Role.HolyItems.RemoveHolyItem(unitId);
        }
    }
}
