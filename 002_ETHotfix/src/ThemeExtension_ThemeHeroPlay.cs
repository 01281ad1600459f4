/*
 * Helpers for the hero play theme. OnDaily tops the theme's cost item up to 5, and IsChapterUnlock
 * keeps a chapter locked until its delay after StartTime has passed. GetDropItemProp sums the drop
 * weights of the units on the theme team, capped at 100.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public static partial class ThemeExtension
    {
        private static void OnDaily(this ThemeHeroPlay self)
        {
            var themeCfg = self.GetConfig();
            int item = themeCfg.GetCostItem();
            if (item > 0)
            {
                int num = self.Domain.GetItemNum(item);
                // Holding 2 adds 3, while holding 5 or more adds nothing, so the top-up never
                // removes items.
                if (num < 5)
                {
                    self.Domain.AddItem(item, 5 - num, themeCfg.Name);
                }
            }
        }

        /// <summary>
        /// 章节是否解锁
        /// </summary>
        public static bool IsChapterUnlock(this ThemeHeroPlay self, int chpater)
        {
            var chapterCfg = self.GetConfig().GetCategory2<ThemeChapterConfigCategory>();
            int delay = chapterCfg.GetUnlockDelay(chpater);
            // A delay of 0 or less unlocks the chapter at once.
            if (delay > 0)
            {
                if (DateMgr.Game.Now < self.StartTime + delay)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 空闲英雄条目的掉落概率
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static int GetDropItemProp(this ThemeHeroPlay self)
        {
            int prop = 0;
            var teamEns = self.Domain.GetTeam(TeamType.ThemeHeroPlay);
            if (teamEns != null)
            {
                var cfg = ThemeHeroDropConfigCategory.Instance.GetGroups(self);
                if (cfg != null)
                {
                    // Each unit key on the team that matches a drop group adds that group's
                    // Weight. With no team or no groups the result is 0.
                    foreach (int r in teamEns.ID2Unit.Keys)
                    {
                        if (cfg.TryGetValue(r, out var drop))
                        {
                            prop = prop + drop.Weight;
                        }
                    }
                }
            }
            return Math.Min(prop, 100);
        }
    }
}
