/*
 * Derives hero-spirit achievement and star values from config. It keeps the container's attribute
 * and achievement totals in step when an entry changes. AfterEnsRefresh compares the stored
 * Achieve with a fresh CalAchieve and, on a change, reapplies the config's attributes and adds the
 * difference to the chapter and plan totals.
 */
using ETModel;

namespace ETHotfix
{
	public static class HeroSpiritEnsExtension
    {
        public static HeroSpiritConfig Config(this HeroSpiritEns self)
        {
            return HeroSpiritConfigCategory.Instance.Get(self.ClassId);
        }

        public static void AfterEnsRefresh(HeroSpiritEns self, DData data, bool incremental)
        {
            var container = self.Container as HeroSpiritContainer;
            if (container == null)
                return;
            var currAchieve = self.CalAchieve();
            if (self.Achieve == currAchieve)
                return;
            //计算出这次升星对应的属性
            var plan = self.Plan;
            var config = self.Config();
            var lastAchieve = self.Achieve;
            var deltaAchieve = currAchieve - lastAchieve;
            var attr = container.GetTotalAttr(plan);
            // CalStar reads self.Achieve, so this call must come before Achieve is updated. It
            // passes the old star with false, and the later call passes the new star with true.
            config.RefreshAttr(attr, self.CalStar(), false);
            self.Achieve = currAchieve;
            // Skill configs change attributes only; their achievement is not added to the chapter
            // or plan totals.
            if (!config.IsSkill())
            {
                var chapter = config.Chapter;
                var chapterAchieveDict = container.GetChapterAchieveDict(plan);
                if (!chapterAchieveDict.ContainsKey(chapter))
                    chapterAchieveDict[chapter] = 0;
                chapterAchieveDict[chapter] += deltaAchieve;
                container.AddTotalAchieve(plan, deltaAchieve);
            }
            config.RefreshAttr(attr, self.IsActive ? self.Star : -1, true);
        }

        /// <summary>
        /// 计算所得成就
        /// </summary>
        /// <returns></returns>
        public static int CalAchieve(this HeroSpiritEns self)
        {
            if (!self.IsActive)
                return 0;
            var config = self.Config();
            if (config.IsSkill())
            {
                return self.Star;
            }
            // For example, a base Achieve of 10, StarAchieve of 5 and Star of 2 give 20; an
            // inactive spirit gives 0.
            return config.Achieve + config.StarAchieve * self.Star;
        }

        /// <summary>
        /// 计算达到的星级
        /// </summary>
        /// <returns></returns>
        public static int CalStar(this HeroSpiritEns self)
        {
            if (self.Achieve <= 0)
                return -1;
            var config = self.Config();
            if (config.IsSkill())
            {
                return self.Achieve;
            }
            if (self.Achieve == config.Achieve || config.StarAchieve <= 0)
                return 0;
            // The inverse of CalAchieve: with the same config, an Achieve of 20 gives (20 - 10) /
            // 5 = 2. A non-positive Achieve returns -1.
            var star = (self.Achieve - config.Achieve) / config.StarAchieve;
            return star;
        }
    }
}
