/*
 * Loads the throne star table and folds its rows into one ThroneStarGroupConfig per quality.
 * OnInitialized walks dict and creates a group for the first row of each quality, then widens that
 * group's maxima with later rows. It appends every row to the group's Configs and records the
 * first star seen for each slot. The lookup helpers then index Configs by star and return 0 or
 * null when a quality or star is absent. EndInit publishes the category through Instance.
 */
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    [ETModel.ConfigAttribute(-1073741568)]
	public class ThroneStarConfigCategory : ETModel.ACategory<ThroneStarConfig>
	{
		private Dictionary<int, ThroneStarGroupConfig> m_Groups;
		public static ThroneStarConfigCategory Instance = null;
		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Groups = new Dictionary<int, ThroneStarGroupConfig>();
            
            dict.Foreach((key) =>
            {
                var tmp = dict[key];
                if (!m_Groups.TryGetValue(tmp.Quality, out var group))
                {
                    // The first row of a quality seeds MaxSlot with its raw Slot, while later rows
                    // compare against Slot + 1. For example, rows with Slot 0, 0, 1 give MaxSlot
                    // 0, then max(0,1)=1, then max(1,2)=2.
                    m_Groups.Add(tmp.Quality, new ThroneStarGroupConfig
                    {
                        Quality = tmp.Quality,
                        MaxSlot = tmp.Slot,
                        MaxStar = tmp.Star,
                        MaxSkillLv = tmp.SkillLv
                    });
                    // Re-reads the new group so the shared steps below also apply to the first row
                    // of the quality.
                    group = m_Groups[tmp.Quality];
                }
                else
                {
                    group.MaxSlot = Math.Max(group.MaxSlot, tmp.Slot + 1);
                    group.MaxStar = Math.Max(group.MaxStar, tmp.Star);
                    group.MaxSkillLv = Math.Max(group.MaxSkillLv, tmp.SkillLv);
                }
                group.Configs.Add(tmp);
                // Only the first row met for a slot is kept. So a slot's unlock star is the star
                // of the earliest row with that slot, in dict's visiting order.
                if (!group.SlotStar.ContainsKey(tmp.Slot))
                {
                    group.SlotStar.Add(tmp.Slot, tmp.Star);
                }
            });

		}
        public ThroneStarGroupConfig GetConfig(int quality)
        {
            if (m_Groups.TryGetValue(quality, out var group))
            {
                return group;
            }
            return null;
        }
		
		public ThroneStarConfig GetConfig(int quality, int star)
        {
            var group =  GetConfig(quality);
			// Configs is indexed by position, so star n is the row at index n of the quality.
			// Negative or too-large stars give null.
			if(group != null && star>=0 && group.Configs.Count > star)
			{
                return group.Configs[star];
			}
			return null;
        }
		public int GetMaxSlot(int quality)
        {
            var group =  GetConfig(quality);

            return group?.MaxSlot ?? 0;
        }
        public int GetMaxStar(int quality)
        {
            var group =  GetConfig(quality);
            return group?.MaxStar ?? 0;
        }
        
        public int GetMaxSkillLv(int quality)
        {
            var group =  GetConfig(quality);
            return group?.MaxSkillLv ?? 0;
        }
		
		public int GetComposeNum(int quality)
		{
			var group =  GetConfig(quality);
			// The chip count of the star-0 row is the compose number. The result is 0 when the
			// quality or that row is missing.
			return group?.GetConfig(0)?.Chip ?? 0;
		}
		
		public int GetStarChipNum(int quality, int star)
		{
			var group =  GetConfig(quality);
			return group?.GetConfig(star)?.Chip ?? 0;
		}
		
		public int GetSlotUnlockStar(int quality, int slot)
		{
			var group =  GetConfig(quality);
			// Gives the group's MaxStar for a slot with no row, and 0 for an unknown quality.
			return group?.GetSlotUnlockStar(slot) ?? 0;
		}
		
		public override Type ConfigType
        {
            get
            {
                return typeof(ThroneStarConfig);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "Throne/ThroneStarConfig";
            }
        }
        public override void EndInit()
        {
            base.EndInit();
			Instance = this;
        }
	}
}
