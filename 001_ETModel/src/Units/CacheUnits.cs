using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// The heroes of the role whose live attributes and power are kept (HeroData), by unit iid,
    /// with the teams that hold each one (a hero leaves the cache when no team holds it).
    /// </summary>
    public class CacheUnits
    {
        public readonly Role Domain;

        public readonly Dictionary<long, HeroData> Heros = new Dictionary<long, HeroData>();

        public readonly Dictionary<long, HashSet<int>> Teams = new Dictionary<long, HashSet<int>>();

        public CacheUnits(Role domain)
        {
            Domain = domain;
        }

        public HeroData GetHero(long iid)
        {
            Heros.TryGetValue(iid, out HeroData hero);
            return hero;
        }
    }
}
