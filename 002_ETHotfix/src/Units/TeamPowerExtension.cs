using System.Collections.Generic;
using System.Linq;

namespace ETHotfix
{
    public static class TeamPowerExtension
    {
        /// <summary>
        /// The main team's heroes enter the cache (those that left it go out) and its power is
        /// summed (each hero's grow attributes taken again first, as its quality or level may have
        /// changed) as RoleExtension's part-ex preview reads it: the parts' extra power, each hero's
        /// own power and the table power of each other unit that is not a castle. A changed power
        /// goes to the client (DirtyPower) and may raise the role's top power.
        /// </summary>
        public static void FlushDirtyUnit(this TeamPower self)
        {
            Role role = self.Domain;
            TeamEns team = role.GetTeam(TeamType.Main);
            if (team == null)
            {
                return;
            }
            int main = (int)TeamType.Main;
            foreach (KeyValuePair<long, HashSet<int>> pair in role.CacheUnits.Teams.ToList())
            {
                if (pair.Value.Contains(main) && !team.IID2Slot.ContainsKey(pair.Key))
                {
                    role.CacheUnits.DownCacheUnit(pair.Key, main);
                }
            }
            long power = role.GetPartExExtraPower();
            foreach (long iid in team.IID2Slot.Keys)
            {
                UnitEns unit = role.GetUnit(iid);
                if (unit == null || unit.Type != UnitType.Unit)
                {
                    continue;
                }
                if (unit.IsHero())
                {
                    role.CacheUnits.UpCacheUnit(unit, main, false);
                    HeroData hero = role.CacheUnits.GetHero(iid);
                    hero.RefreshGrowAttr();
                    power += hero.Power.Power;
                }
                else if (!unit.IsCastle())
                {
                    power += UnitPowerConfigCategory.Instance.GetPower(unit.UnitId, unit.Quality);
                }
            }
            if (self.TotalPower != null && self.TotalPower.Power == power)
            {
                return;
            }
            self.TotalPower ??= new TotalPower();
            self.TotalPower.Power = power;
            role.DirtyPower = power;
            role.SetMaxPower(power);
        }
    }
}
