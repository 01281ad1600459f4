using ETModel;

namespace ETHotfix
{
    public static class EquipContainerExtension
    {
        /// <summary>
        /// Takes amount from the equip under the iid (an equip taken to 0 goes) and logs the loss.
        /// </summary>
        public static void CostEquip(this EquipContainer self, long iid, int amount, string logFrom)
        {
            EquipEns equip = self.Get(iid);
            if (equip == null)
                return;
            if (equip.Amount > amount)
                equip.Amount -= amount;
            else
                self.Remove(equip.Index);
            self.Domain.LogEquip(equip, self.GetCount(equip.ClassId), amount, logFrom, 2, false);
        }
    }
}
