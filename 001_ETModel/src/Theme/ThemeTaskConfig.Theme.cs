/*
 * Builds a lazy two-way index over the theme task table: task Id to row, and group to rows, both
 * sorted by key. Each public lookup calls Index first, which builds both maps once. BeginInit
 * clears them, so the next lookup after a reload rebuilds them from the new rows.
 */
using System.Collections.Generic;
using System.Linq;

namespace ETModel
{
    /// <summary>
    /// 活动任务表：按任务编号（Id）和分组（Group）索引。
    /// </summary>
    public abstract partial class ThemeTaskConfigCategory
    {
        private SortedDictionary<int, ThemeTaskConfig> m_Tasks;
        private SortedDictionary<int, List<ThemeTaskConfig>> m_Groups;

        private void Index()
        {
            if (m_Tasks != null)
            {
                return;
            }
            var tasks = new SortedDictionary<int, ThemeTaskConfig>();
            var groups = new SortedDictionary<int, List<ThemeTaskConfig>>();
            // Ascending Id order leaves each group's list sorted by Id, which GetBounds relies on
            // for its first and last entries.
            foreach (ThemeTaskConfig config in dict.Values.OrderBy(c => c.Id))
            {
                tasks[config.Id] = config;
                if (!groups.TryGetValue(config.Group, out var list))
                {
                    groups.Add(config.Group, list = new List<ThemeTaskConfig>());
                }
                list.Add(config);
            }
            // m_Tasks is the built marker checked above, so it is assigned last, after m_Groups is
            // ready.
            m_Groups = groups;
            m_Tasks = tasks;
        }

        public override void BeginInit()
        {
            base.BeginInit();
            m_Tasks = null;
            m_Groups = null;
        }

        /// <summary>
        /// 全部任务（编号 → 任务，按编号）。
        /// </summary>
        public Dictionary<int, ThemeTaskConfig> GetTasks()
        {
            Index();
            return new Dictionary<int, ThemeTaskConfig>(m_Tasks);
        }

        /// <summary>
        /// 分组 group 的任务；没有为 null。
        /// </summary>
        public List<ThemeTaskConfig> GetTasks(int group)
        {
            Index();
            // Returns the cached list itself, not a copy, so changing it alters the index.
            return m_Groups.TryGetValue(group, out var list) ? list : null;
        }

        public Dictionary<int, List<ThemeTaskConfig>> GetGroupTasks()
        {
            Index();
            // Only the dictionary is copied; the lists inside are the cached ones.
            return new Dictionary<int, List<ThemeTaskConfig>>(m_Groups);
        }

        /// <summary>
        /// 全部分组（从小到大）。
        /// </summary>
        public IEnumerable<int> GetGroups()
        {
            Index();
            // Live key view of the current cache, in ascending order.
            return m_Groups.Keys;
        }

        /// <summary>
        /// 分组 group 的第一个和最后一个任务编号；没有该分组为 (0, -1)。
        /// </summary>
        public (int, int) GetBounds(int group)
        {
            Index();
            if (!m_Groups.TryGetValue(group, out var list) || list.Count == 0)
            {
                // (0, -1) makes a loop from first to last run zero times.
                return (0, -1);
            }
            return (list[0].Id, list[list.Count - 1].Id);
        }
    }
}
