/*
 * Loads the chapter table, keeps the chapter ids in dict's visiting order, and works out which
 * chapters a player has unlocked. IsUnlock combines the row's pass level and previous-chapter star
 * tests. GetTohnoNewChapter walks the id list in order and stops at the first chapter IsUnlock
 * rejects.
 */
using System;
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
    [ETModel.ConfigAttribute(-1073741568)]
	public class TohnoConfigCategory : ETModel.ACategory<TohnoConfig>
	{
        /// <summary>
        /// Chapter ids in the order dict.Foreach visits them. GetAllChapter returns this same list,
        /// so a caller that changes it changes the category's list too.
        /// </summary>
        private List<int> m_IdList;
		public static TohnoConfigCategory Instance = null;
		protected override void OnInitialized()
		{
			base.OnInitialized();
			
            m_IdList = new List<int>();

            dict.Foreach((key, value) =>
            {
                m_IdList.Add(value.Id);
			});
		}

        public List<int> GetAllChapter()
        {
            return m_IdList;
        }
        /// <summary>
        /// A chapter is open when its row exists, the player's TotalPassLevel meets NeedLevel, and
        /// the previous chapter's stars meet NeedStar.
        /// </summary>
        public bool IsUnlock(Player player, int newChapter)
        {
            TohnoConfig config = Get(newChapter);
            if (config == null)
            {
                return false;
            }

            if (!config.CheckTotalPassLevel(player.TotalPassLevel))
            {
                return false;
            }

            return config.CheckStar(player);
        }
		public int GetTohnoNewChapter(Player player)
        {
            // Starts at 1, so a player who unlocks nothing still gets chapter 1. For example, ids
            // 1, 2, 3 with only 1 and 2 unlocked give 2, because the walk breaks at 3.
            int chapter = 1;
            for (int i = 0; i < m_IdList.Count; i++)
            {
                if (!IsUnlock(player, m_IdList[i]))
                {
                    break;
                }
                chapter = m_IdList[i];
            }

            return chapter;
        }
		
		public override Type ConfigType
        {
            get
            {
                return typeof(TohnoConfig);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "TohnoConfig";
            }
        }
        public override void EndInit()
        {
            base.EndInit();
			Instance = this;
        }
	}
}
