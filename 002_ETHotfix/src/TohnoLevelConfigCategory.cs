/*
 * Loads the chapter level table and groups its rows by chapter, in dict's visiting order.
 * GetLevelNum, GetLevel and GetMaxConfig read that grouping. IsUnlock decides whether a level is
 * open by checking the player's stars on the level whose SubId is one lower in the same chapter.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ETModel.ConfigAttribute(-1073741568)]
	public class TohnoLevelConfigCategory : ETModel.ACategory<TohnoLevelConfig>
	{
        /// <summary>
        /// Maps a chapter to its levels. The last entry of each list is what GetMaxConfig treats as
        /// the chapter's top level.
        /// </summary>
        private Dictionary<int, List<TohnoLevelConfig>> m_LevelDic;
		public static TohnoLevelConfigCategory Instance = null;
		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_LevelDic = new Dictionary<int, List<TohnoLevelConfig>>();
            dict.Foreach((key, value) =>
            {
                if (!m_LevelDic.ContainsKey(value.Chapter))
                {
                    m_LevelDic.Add(value.Chapter, new List<TohnoLevelConfig>());
                }
                m_LevelDic[value.Chapter].Add(value);
            });
		}
        
        /// <summary>
        /// Returns 0 for a chapter with no rows.
        /// </summary>
        public int GetLevelNum(int chapter)
        {
            if (m_LevelDic.ContainsKey(chapter))
            {
                return m_LevelDic[chapter].Count;
            }

            return 0;
        }
        /// <summary>
        /// An unknown chapter gets a fresh empty list, so callers can iterate without a null check.
        /// Anything added to that list is not stored.
        /// </summary>
        public List<TohnoLevelConfig> GetLevel(int chapter)
        {
            if (m_LevelDic.ContainsKey(chapter))
            {
                return m_LevelDic[chapter];
            }

            return new List<TohnoLevelConfig>();
        }

        /// <summary>
        /// Returns null for an unknown chapter, or else the last row added for it.
        /// </summary>
        public TohnoLevelConfig GetMaxConfig(int chapter)
        {
            if (m_LevelDic.ContainsKey(chapter))
            {
                List<TohnoLevelConfig> list = m_LevelDic[chapter];
                return list[list.Count - 1];
            }
            return null;
        }
        
        /// <summary>
        /// Finds the level whose SubId is one below the config's and requires at least one star on
        /// it. For example, SubId 3 needs stars on SubId 2. A level with no such predecessor in its
        /// chapter, such as the first, is open.
        /// </summary>
        public bool IsUnlock(Player player, TohnoLevelConfig config)
        {
            if (config == null)
            {
                return false;
            }

            var list = GetLevel(config.Chapter);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].SubId + 1 == config.SubId)
                {
                    // Zero stars on the previous level means it has not been cleared, so this
                    // level stays locked.
                    if (player.TohnoInfo.GetTohnoStarByLevel(config.Chapter, list[i].SubId) == 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
		
		
		public override Type ConfigType
        {
            get
            {
                return typeof(TohnoLevelConfig);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "TohnoLevelConfig";
            }
        }
        public override void EndInit()
        {
            base.EndInit();
			Instance = this;
        }
	}
}
