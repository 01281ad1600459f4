/*
 * Indexes trial-tower reward rows, split by their IsSingle flag, so callers can fetch one mode's
 * rows, the row for a storey, a window of storey numbers and the highest storey. OnInitialized
 * fills every index in one pass over dict, so the getters give useful results only after it has
 * run; EndInit then publishes the category through the static Instance.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[Config]
	public class TrialTowerRewardConfigCategory : ACategory<TrialTowerRewardConfig>
	{
        /// <summary>
        /// All rows of each mode in dict's enumeration order; there are at most two keys, true and
        /// false.
        /// </summary>
        protected Dictionary<bool, List<TrialTowerRewardConfig>> m_Groups;
        /// <summary>
        /// Storey to row for single-mode rows; m_AllConfigs below does the same for the other mode.
        /// </summary>
        protected Dictionary<int, TrialTowerRewardConfig> m_SingleConfigs;
        protected Dictionary<int, TrialTowerRewardConfig> m_AllConfigs;
        /// <summary>
        /// Highest storey seen per mode; each stays 0 when its mode has no rows, and GetMaxLevel
        /// then returns 0.
        /// </summary>
        protected int m_SingleMaxLv;
        protected int m_AllMaxLv;

        protected override void OnInitialized()
		{
			base.OnInitialized();
            m_Groups = new();
            m_SingleConfigs = new();
            m_AllConfigs = new();
            m_SingleMaxLv = 0;
            m_AllMaxLv = 0;
            foreach (var config in dict.Values)
            {
                if (!m_Groups.ContainsKey(config.IsSingle))
                {
                    m_Groups.Add(config.IsSingle, new List<TrialTowerRewardConfig>());
                }
                m_Groups[config.IsSingle].Add(config);

                if (config.IsSingle)
                {
                    // Indexer assignment, so when two rows of one mode share a storey the later
                    // one in enumeration replaces the earlier here, while both stay in m_Groups.
                    m_SingleConfigs[config.Storey] = config;
                    if (m_SingleMaxLv < config.Storey)
                    {
                        m_SingleMaxLv = config.Storey;
                    }
                }
                else
                {
                    m_AllConfigs[config.Storey] = config;
                    if (m_AllMaxLv < config.Storey)
                    {
                        m_AllMaxLv = config.Storey;
                    }
                }
            }
        }

        public List<TrialTowerRewardConfig> GetGroup(bool isSingle)
        {
            // Returns the stored list itself, so changes made by the caller alter the cache; a
            // mode with no rows gets a new empty list.
            if (m_Groups.TryGetValue(isSingle, out var datas))
            {
                return datas;
            }
            return new List<TrialTowerRewardConfig>();
        }

        public TrialTowerRewardConfig GetConfig(bool isSingle, int storey)
        {
            if (isSingle)
            {
                if (m_SingleConfigs.TryGetValue(storey, out var data))
                {
                    return data;
                }
            }
            else
            {
                if (m_AllConfigs.TryGetValue(storey, out var data))
                {
                    return data;
                }
            }

            return null;
        }

        public List<int> GetLevelList(bool isSingle, int storey)
        {
            List<int> levelList = new List<int>();
            if (m_Groups.TryGetValue(isSingle, out var datas))
            {
                // The window starts three storeys below the given one, clamped to 1, and ends at
                // the mode's row count: storey 10 with 20 rows gives 7..20, storey 2 gives 1..20,
                // and storey 25 gives an empty list.
                storey = storey - 3;
                storey = Math.Max(1, storey);
                for (int i = storey; i <= datas.Count; i++)
                {
                    levelList.Add(i);
                }

                levelList.SortQ((v) =>
                {
                    ulong value = 0;
                    value.SetSortValueBits(0, 10, v, true);
                    return value;
                }, true);

                return levelList;
            }

            return new List<int>();
        }

        public int GetMaxLevel(bool isSingle)
        {
            if (isSingle)
            {
                return m_SingleMaxLv;
            }
            else
            {
                return m_AllMaxLv;
            }
        }

        public static TrialTowerRewardConfigCategory Instance;

		public override Type ConfigType => typeof(TrialTowerRewardConfig);

		public override string ConfigFile => "Emblem/TrialTowerRewardConfig";

		public override void EndInit()
		{
            base.EndInit();
            Instance = this;
        }
	}
}
