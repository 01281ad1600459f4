/*
 * Collects the star rows of one throne quality, the maxima derived from them and a
 * slot-to-unlock-star map. ThroneStarConfigCategory fills every field while it loads.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    public class ThroneStarGroupConfig
    {
        public int Quality;
        public int MaxSlot;
        public int MaxStar;
        public int MaxSkillLv;
        public List<ThroneStarConfig> Configs;
        public Dictionary<int, int> SlotStar;

        public ThroneStarGroupConfig()
        {
            SlotStar = new Dictionary<int, int>();
            Configs = new List<ThroneStarConfig>();
        }

        /// <summary>
        /// Returns the row at position level, or null when level is at or past the end of Configs.
        /// </summary>
        public ThroneStarConfig GetConfig(int level)
        {
            if (level < Configs.Count)
            {
                return Configs[level];
            }

            return null;
        }

        /// <summary>
        /// A slot with no recorded star falls back to MaxStar.
        /// </summary>
        public int GetSlotUnlockStar(int slot)
        {
            if (SlotStar.TryGetValue(slot, out int star))
            {
                return star;
            }

            return MaxStar;
        }
    }
}
