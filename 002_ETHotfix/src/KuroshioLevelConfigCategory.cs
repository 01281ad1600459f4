/*
 * Groups the ranking rows by their Group value and answers tier lookups against a score within one
 * group. OnInitialized builds the per-group lists once and orders each one by a key made from the
 * row Id. The query methods walk those lists in the stored order, so the row they return depends
 * on that order and on each row's Limit and Level. EndInit assigns the static Instance, which is
 * how callers reach the loaded table.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.All)]
    public class KuroshioLevelConfigCategory : ACategory<KuroshioLevelConfig>
    {
        /// <summary>
        /// Maps a Group value to that group's rows, sorted after loading. A list is created only
        /// when a row of that group is present, so no stored list is empty.
        /// </summary>
        private Dictionary<int, List<KuroshioLevelConfig>> m_Dictionary;
        public static KuroshioLevelConfigCategory Instance;
        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Dictionary = new Dictionary<int, List<KuroshioLevelConfig>>();
            dict.Foreach((key, value) =>
            {
                // The list for a group is created on the first row seen with that Group, and later
                // rows of the same group are added under the same key.
                if (!m_Dictionary.ContainsKey(value.Group))
                {
                    m_Dictionary.Add(value.Group, new List<KuroshioLevelConfig>());
                }
                m_Dictionary.Add(value.Group, value);
            });

            foreach (var kval in m_Dictionary.Values)
            {
                // Each group's list is reordered by GetConfigScore, and every lookup below walks
                // the lists in this order.
                kval.SortQ(GetConfigScore);
            }
        }

        /// <summary>
        /// 配置分数初始化
        /// </summary>
        /// <param name="cfg"></param>
        /// <returns></returns>
        private ulong GetConfigScore(KuroshioLevelConfig cfg)
        {
            // The sort key is built from the row Id alone, so rows within a group are ordered by
            // Id and Limit plays no part.
            ulong score = 0;
            SortHelper.SetSortValueBits(ref score, 0, 10, cfg.Id);
            return score;
        }

        public KuroshioLevelConfig GetConfig(int themeId, long score)
        {
            // Returns the first row in list order whose Limit is at most score. It picks the
            // highest tier reached only when the list runs from high Limit to low. For example,
            // with rows stored as Limit 500, 100, 0, a score of 250 returns the 100 row. It
            // returns null for an unknown group or when no Limit is reached.
            if (m_Dictionary.ContainsKey(themeId))
            {
                List<KuroshioLevelConfig> list = m_Dictionary[themeId];
                foreach (var config in list)
                {
                    if (config.Limit <= score)
                    {
                        return config;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 配置分数进阶到下一段
        /// </summary>
        /// <param name="themeId"></param>
        /// <param name="score"></param>
        /// <returns></returns>
        public KuroshioLevelConfig GetNextConfig(int themeId, long score)
        {
            // Finds the current tier the same way GetConfig does, then scans the whole list for
            // the row whose Level is exactly one higher. For a current Level of 3 it returns the
            // Level 4 row. When no such row exists it returns list[0].
            if (m_Dictionary.ContainsKey(themeId))
            {
                List<KuroshioLevelConfig> list = m_Dictionary[themeId];
                foreach (var config in list)
                {
                    if (config.Limit <= score)
                    {
                        foreach (var cfg in list)
                        {
                            if (cfg.Level - 1 == config.Level)
                            {
                                return cfg;
                            }
                        }
                        return list[0];
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 获取初始段位配置
        /// </summary>
        /// <param name="themeId"></param>
        /// <returns></returns>
        public KuroshioLevelConfig GetFirstConfig(int themeId)
        {
            if (m_Dictionary.ContainsKey(themeId))
            {
                List<KuroshioLevelConfig> list = m_Dictionary[themeId];
                // Treats the last row in sorted order as the starting tier. The list cannot be
                // empty here, because lists are only created when a row is added.
                return list[list.Count - 1];
            }
            return null;
        }
        /// <summary>
        /// 获取配置表Id列表
        /// </summary>
        /// <param name="themeId"></param>
        /// <returns></returns>
        public List<int> GetConfigId(int themeId)
        {
            // Always returns a new list of Ids in stored order, or an empty one when the group is
            // unknown.
            List<int> tempList = new List<int>();
            if (m_Dictionary.ContainsKey(themeId))
            {
                List<KuroshioLevelConfig> list = m_Dictionary[themeId];
                foreach (var config in list)
                {
                    tempList.Add(config.Id);
                }
            }
            return tempList;
        }
        /// <summary>
        /// 获取配置表数据
        /// </summary>
        /// <param name="themeId"></param>
        /// <returns></returns>
        public List<KuroshioLevelConfig> GetConfigs(int themeId)
        {
            if (m_Dictionary.ContainsKey(themeId))
            {
                // Returns the stored list itself, so a caller that changes it also changes what
                // every lookup above sees.
                return m_Dictionary[themeId];
            }
            return null;
        }

        public override System.Type ConfigType
        {
            get { return typeof(KuroshioLevelConfig); }
        }

        public override string ConfigFile
        {
            get
            {
                return "KuroshioLevelConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Instance is set only after base.EndInit returns, so it is null until then.
            Instance = this;
        }
    }
}
