using System.Collections.Generic;

namespace ETHotfix
{
    public partial class UnitConfigCategory
    {
        /// <summary>
        /// The ids of every hero row (UnitType.IsHero), in table order.
        /// </summary>
        public List<int> GetAllHero()
        {
            List<int> heros = new List<int>();
            foreach (UnitConfig config in dict.Values)
            {
                if (config.UnitType.IsHero())
                {
                    heros.Add(config.Id);
                }
            }
            return heros;
        }

        /// <summary>
        /// The unit ids of one type and quality. Callers pass both values of the flag and show
        /// nothing it selects, so it changes nothing.
        /// </summary>
        public List<int> GetUnitIdList(UnitType unitType, Quality quality, bool flag)
        {
            List<int> ids = new List<int>();
            foreach (UnitConfig config in dict.Values)
            {
                if (config.UnitType == unitType && config.Quality == (int)quality)
                {
                    ids.Add(config.Id);
                }
            }
            return ids;
        }

        public UnitType GetUnitType(int unitId)
        {
            return Get(unitId).UnitType;
        }

        /// <summary>
        /// The unit's race; None for an id the table lacks.
        /// </summary>
        public UnitRace GetUnitRace(int unitId)
        {
            return Get(unitId)?.UnitRace ?? UnitRace.None;
        }

        /// <summary>
        /// A robot may not use a unit that is disabled or not open yet (or has no row).
        /// </summary>
        public bool GetRobotDisable(int unitId)
        {
            UnitConfig config = Get(unitId);
            return config == null || config.Disable || config.IsTimeDisable();
        }

        /// <summary>
        /// A unit the player may not be shown: disabled or not open yet (or has no row).
        /// </summary>
        public bool IsUnitDisable(int unitId, Player player)
        {
            return GetRobotDisable(unitId);
        }

        /// <summary>
        /// A part that is no longer handed out: a part row marked Disable.
        /// </summary>
        public static bool IsDeprecatedPartId(int unitId)
        {
            UnitConfig config = Instance.Get(unitId);
            return config != null && config.UnitType.IsPart() && config.Disable;
        }
    }
}
