/*
 * Loads the throne level table and groups its rows by quality so a level can be found by position.
 * OnInitialized builds the grouping after the base has filled dict. GetConfig and
 * GetConfigByThrone turn a 1-based level into a list index, and GetMaxLevel reports how many rows
 * a quality has. EndInit publishes the category through the static Instance.
 */
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    [ETModel.ConfigAttribute(-1073741568)]
	public class ThroneLevelConfigCategory : ETModel.ACategory<ThroneLevelConfig>
	{
		/// <summary>
		/// Rows per quality, in the order dict.Foreach visits them. Lookups treat position n-1 as
		/// level n, so the row order within a quality decides level numbering.
		/// </summary>
		private Dictionary<int, List<ThroneLevelConfig>> m_LevelCfgs;
		public static ThroneLevelConfigCategory Instance = null;
		protected override void OnInitialized()
		{
			base.OnInitialized();
            m_LevelCfgs = new Dictionary<int, List<ThroneLevelConfig>>();
            dict.Foreach((key) =>
            {
                var tmp  = dict[key];
                if (!m_LevelCfgs.ContainsKey(tmp.Quality))
                {
                    m_LevelCfgs.Add(tmp.Quality, new List<ThroneLevelConfig>());
                }
                m_LevelCfgs[tmp.Quality].Add(tmp);
            });
		}
        public ThroneLevelConfig GetConfig(int quality, int level)
        {
            if (m_LevelCfgs.TryGetValue(quality, out var list))
            {
                // Level 1 maps to index 0. For example, with 5 rows, level 5 returns list[4] and
                // level 6 returns null.
                if (list.Count < level)
                {
                    return null;
                }
                return list[level-1];
            }
            return null;
        }
		
        public ThroneLevelConfig GetConfigByThrone(int throne, int level)
        {
            // Takes the quality from the throne's own row first, then reads the level the same way
            // GetConfig does.
            var cfg = ThroneConfigCategory.Instance.Get(throne);
            if (m_LevelCfgs.TryGetValue(cfg.Quality, out var list))
            {
                if (list.Count < level)
                {
                    return null;
                }
                return list[level - 1];
            }
            return null;
        }
		
		public int GetMaxLevel(int quality)
		{
			// Returns the row count for the quality, or 0 when no row has that quality.
			if (m_LevelCfgs.TryGetValue(quality, out var list))
			{
				return list.Count;
			}
            return 0;
		}
		
		public override Type ConfigType
        {
            get
            {
                return typeof(ThroneLevelConfig);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "Throne/ThroneLevelConfig";
            }
        }
        public override void EndInit()
        {
            base.EndInit();
			// Assigned only after base.EndInit returns, so Instance stays null until loading has
			// finished.
			Instance = this;
        }
	}
}
