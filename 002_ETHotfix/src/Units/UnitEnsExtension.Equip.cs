/*
 * Counts equipment worn by this unit whose item quality is at least the given one, by scanning all
 * of the role's hero equipment.
 */
namespace ETHotfix
{
    public static partial class UnitEnsExtension
    {
        /// <summary>
        /// The equipment the unit wears of the quality or above.
        /// </summary>
        public static int GetIsEquipQuality(this UnitEns self, int quality, Player player)
        {
            int count = 0;
            foreach (HeroEquipEns equip in player.Role.HeroEquips.Values)
            {
                // An item counts as worn when its Equiper holds this unit's IID.
                if (equip.Equiper == self.IID && ItemConfigCategory.Instance.GetItemQuality(equip.ClassId).IsGreaterOrEqual((ETModel.Quality)quality))
                {
                    ++count;
                }
            }
            return count;
        }
    }
}
