using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The theme draws' rolls: the fireworks flip (a group's pool with its quality-5 guard pool),
    /// the theme wheel (a group's pool whose big-reward slot is the reward the role picked) and the
    /// shape wish draw (the wish's pool with its hero, diamond and ten-draw guarantees).
    /// </summary>
    public partial class DrawHelper
    {
        /// <summary>
        /// One flip of the group: tolerance counts the flips since the last quality-5 card; the
        /// flip that brings it to guard is drawn from the guard pool. Any quality-5 card starts the
        /// count again.
        /// </summary>
        public static FireworksDrawPropConfig Draw(FireworksDrawPropConfigCategory category, int group, RandomX random, int guard, ref int tolerance)
        {
            tolerance += 1;
            FireworksDrawPropConfig config = category.Select(group, tolerance >= guard ? 5 : 0, random);
            if (config != null && config.Quality == 5)
                tolerance = 0;
            return config;
        }

        /// <summary>
        /// One turn of the wheel of selected's group. luck counts the turns without the big reward;
        /// once it reaches cond (and the guarantee applies) the turn gives selected at once
        /// (selectedTriggered). Otherwise the pool is rolled by weight; its big-reward slot stands
        /// for selected, and is left out while selected is limited. The caller resets luck on a hit.
        /// </summary>
        public static ThemeWheelDrawConfig DrawThemeWheel(ThemeWheelDrawConfigCategory category, ThemeWheelDrawConfig selected, int cond, ref int luck,
            bool limited, out bool selectedTriggered, RandomX random, bool guaranteeSelected)
        {
            selectedTriggered = false;
            luck += 1;
            if (!limited && guaranteeSelected && cond > 0 && luck >= cond)
            {
                selectedTriggered = true;
                return selected;
            }
            List<ThemeWheelDrawConfig> pool = category.GetNormalRewards(selected.Group);
            List<int> weights = new List<int>(category.GetNormalWeights(selected.Group));
            if (limited)
            {
                for (int i = 0; i < pool.Count && i < weights.Count; i++)
                {
                    if (pool[i].IsBigReward)
                        weights[i] = 0;
                }
            }
            int index = random.Select(weights);
            if (index < 0 || index >= pool.Count)
                return null;
            ThemeWheelDrawConfig reward = pool[index];
            return reward.IsBigReward ? selected : reward;
        }

        /// <summary>
        /// One shape wish draw of the theme's pool for the wished hero (Index 0 is the hero). In
        /// order: the hero guarantee (heroTimes reaching heroGuard; hero is then true), the diamond
        /// guarantee (the pool's 1002 x20000 entry, when the caller found it due), the ten-draw
        /// guarantee (ten draws without a ten-guard entry give one of them), else a roll by weight
        /// (an entry with a Threshold ramps up with its own count, drawTimes by position). Every
        /// tracked count then advances and the drawn entry's restarts; a hero restarts heroTimes.
        /// normalTimes is the lifetime count. isGuarantee is kept as it is: the pool's hero is always
        /// the wished one.
        /// </summary>
        public static WishDrawPropConfig DrawThemeShape(int themeId, int heroId, int heroGuard, Dictionary<int, int> drawTimes, List<WishDrawPropConfig> ten,
            ref int heroTimes, ref int normalTimes, ref int tenGuardCount, out bool hero, RandomX random, bool diamondGuard, ref bool isGuarantee)
        {
            hero = false;
            List<WishDrawPropConfig> pool = GetShapePool(themeId, heroId);
            if (pool == null || pool.Count == 0)
                return null;
            heroTimes += 1;
            normalTimes += 1;
            tenGuardCount += 1;
            WishDrawPropConfig prop = null;
            if (heroGuard > 0 && heroTimes >= heroGuard)
            {
                prop = pool[0];
                hero = true;
            }
            if (prop == null && diamondGuard)
                prop = pool.Find(p => p.ItemId == ItemConfig.Diamond && p.Num == 20000);
            if (prop == null && ten.Count > 0 && tenGuardCount >= 10)
                prop = random.Select(ten, (p, j) => p.Weight);
            if (prop == null)
            {
                prop = random.Select(pool, (p, j) =>
                {
                    if (p.Threshold > 0 && drawTimes.TryGetValue(j, out int count) && count < p.Threshold)
                        return count * p.Weight * 100 / p.Threshold;
                    return p.Weight * 100;
                });
            }
            if (prop == null)
                return null;
            foreach (int j in new List<int>(drawTimes.Keys))
                drawTimes[j] += 1;
            int drawn = pool.IndexOf(prop);
            if (drawTimes.ContainsKey(drawn))
                drawTimes[drawn] = 0;
            if (prop.IsTenGuard)
                tenGuardCount = 0;
            if (prop.Index == 0)
                heroTimes = 0;
            return prop;
        }

        /// <summary>
        /// The pool of the theme's wish whose hero is heroId.
        /// </summary>
        private static List<WishDrawPropConfig> GetShapePool(int themeId, int heroId)
        {
            foreach (WishDrawHeroConfig config in WishDrawHeroConfigCategory.Instance.GetValues())
            {
                if (config.Group == themeId && config.Hero == heroId)
                    return WishDrawPropConfigCategory.Instance.GetPool(themeId, config.No);
            }
            return null;
        }
    }
}
