using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The role's spirits by plan: their attribute totals and achieve, kept up by
    /// HeroSpiritEnsExtension.AfterEnsRefresh as each spirit changes.
    /// </summary>
    public static class HeroSpiritContainerExtension
    {
        /// <summary>
        /// Hooks the spirits' refresh and counts the loaded ones (a spirit's Achieve starts at 0
        /// when it is created, so each one adds its own once).
        /// </summary>
        public static void Awake(HeroSpiritContainer self)
        {
            HeroSpiritEns.AfterEnsRefresh = HeroSpiritEnsExtension.AfterEnsRefresh;
            foreach (HeroSpiritEns ens in self.Values)
            {
                HeroSpiritEnsExtension.AfterEnsRefresh(ens, null, false);
            }
        }

        public static DData GetTotalAttr(this HeroSpiritContainer self, int plan)
        {
            if (!self.TotalAttrs.TryGetValue(plan, out DData attr))
            {
                attr = new DData();
                self.TotalAttrs.Add(plan, attr);
            }
            return attr;
        }

        public static Dictionary<int, int> GetChapterAchieveDict(this HeroSpiritContainer self, int plan)
        {
            if (!self.ChapterAchieves.TryGetValue(plan, out Dictionary<int, int> dict))
            {
                dict = new Dictionary<int, int>();
                self.ChapterAchieves.Add(plan, dict);
            }
            return dict;
        }

        public static void AddTotalAchieve(this HeroSpiritContainer self, int plan, int delta)
        {
            self.TotalAchieves.TryGetValue(plan, out int total);
            self.TotalAchieves[plan] = total + delta;
        }
    }
}
