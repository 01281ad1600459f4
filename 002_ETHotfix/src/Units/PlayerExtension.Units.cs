using System.Collections.Generic;

namespace ETHotfix
{
    public static partial class PlayerExtension
    {
        /// <summary>
        /// True when the units sent for a task are the player's own, each once, free to assign
        /// (a plain unit that no other task holds), and every listed requirement is met by one of
        /// them: a quality at least as high, a race, a job, an attribute. Empty lists ask nothing.
        /// </summary>
        public static bool CheckUnitRequire(this Player player, long[] iids, int[] qualitys, int[] races = null, int[] jobs = null, int[] attrs = null)
        {
            if (iids == null || iids.Length == 0)
            {
                return false;
            }
            List<UnitEns> units = new List<UnitEns>(iids.Length);
            HashSet<long> seen = new HashSet<long>();
            foreach (long iid in iids)
            {
                UnitEns unit = player.Role.GetUnit(iid);
                if (unit == null || !seen.Add(iid) || !unit.CanAssign() || player.Role.IsUnitAssignCached(iid))
                {
                    return false;
                }
                units.Add(unit);
            }
            return Meets(qualitys, quality => units.Exists(u => !quality.IsQualityGreater(u.Quality)))
                    && Meets(races, race => units.Exists(u => (int)u.Config().UnitRace == race))
                    && Meets(jobs, job => units.Exists(u => (int)u.Config().UnitJob == job))
                    && Meets(attrs, attr => units.Exists(u => (int)u.Config().UnitAttr == attr));
        }

        private static bool Meets(int[] needs, System.Predicate<int> met)
        {
            return needs == null || System.Array.TrueForAll(needs, met);
        }
    }
}
