using System.Collections.Generic;

namespace ETHotfix
{
    public static partial class UnitContainerExtension
    {
        /// <summary>
        /// The loaded units read the quality they do not store from their class config.
        /// </summary>
        public static void Awake(UnitContainer self)
        {
            UnitEns.ConfigQuality = ConfigQuality;
        }

        public static int ConfigQuality(int unitId)
        {
            return UnitConfigCategory.Instance.Get(unitId)?.Quality ?? 0;
        }

        /// <summary>
        /// For each part class of the type, the part of the highest quality the role holds.
        /// </summary>
        public static List<UnitEns> GetOptimalParts(this UnitContainer self, UnitType type)
        {
            Dictionary<int, UnitEns> best = new Dictionary<int, UnitEns>();
            foreach (UnitEns unit in self.Values)
            {
                if (unit.Config()?.UnitType != type)
                {
                    continue;
                }
                if (!best.TryGetValue(unit.UnitId, out UnitEns other) || unit.Quality.IsQualityGreater(other.Quality))
                {
                    best[unit.UnitId] = unit;
                }
            }
            return new List<UnitEns>(best.Values);
        }

        /// <summary>
        /// The heroes the role holds.
        /// </summary>
        public static int GetHerosCount(this UnitContainer self)
        {
            int count = 0;
            foreach (UnitEns unit in self.Values)
            {
                if (unit.IsHero())
                {
                    ++count;
                }
            }
            return count;
        }

        /// <summary>
        /// Another unit of the class (not iid) at the quality, the one an awakening consumes;
        /// null when the role has none.
        /// </summary>
        public static UnitEns GetAwakenConsumeHero(this UnitContainer self, int unitId, long iid, int quality)
        {
            foreach (UnitEns unit in self.Values)
            {
                if (unit.UnitId == unitId && unit.IID != iid && unit.Quality == quality)
                {
                    return unit;
                }
            }
            return null;
        }
    }
}
