using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// A team takes a hero into the role's cache (its HeroData built once, with its grow
    /// attributes) and lets it go; the hero leaves the cache when no team holds it.
    /// </summary>
    public static class CacheUnitsExtension
    {
        /// <summary>
        /// With refresh the role's power is taken again when the request ends.
        /// </summary>
        public static void UpCacheUnit(this CacheUnits self, UnitEns unit, int team, bool refresh)
        {
            if (!self.Heros.TryGetValue(unit.IID, out HeroData hero))
            {
                hero = HeroDataExtensions.Create(unit);
                self.Heros.Add(unit.IID, hero);
                hero.RefreshGrowAttr();
            }
            if (!self.Teams.TryGetValue(unit.IID, out HashSet<int> teams))
            {
                teams = new HashSet<int>();
                self.Teams.Add(unit.IID, teams);
            }
            teams.Add(team);
            if (refresh)
            {
                self.Domain.SetActionDirty();
            }
        }

        public static void DownCacheUnit(this CacheUnits self, UnitEns unit, int team, bool refresh)
        {
            self.DownCacheUnit(unit.IID, team);
            if (refresh)
            {
                self.Domain.SetActionDirty();
            }
        }

        public static void DownCacheUnit(this CacheUnits self, long iid, int team)
        {
            if (!self.Teams.TryGetValue(iid, out HashSet<int> teams) || !teams.Remove(team) || teams.Count > 0)
            {
                return;
            }
            self.Teams.Remove(iid);
            if (self.Heros.Remove(iid, out HeroData hero))
            {
                hero.Dispose();
            }
        }
    }
}
