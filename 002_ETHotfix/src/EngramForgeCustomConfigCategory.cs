/*
 * Indexes all custom engram forge rows after loading and answers questions about a player's
 * progress on them. OnInitialized groups rows by Arrange, sorting each group by Id, and collects
 * slot rows into one list ordered by Arrange then Id; a slot's 1-based position in that list is
 * its slot number. A point is looked up as a row Id first and, failing that, as a slot number. The
 * Is and Check methods then test activity or max level against the player's EngramForgeInfo,
 * treating non-positive, unknown and free points as satisfied. EndInit publishes the category
 * through the static Instance.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(AppType.AllServer)]
    public class EngramForgeCustomConfigCategory : ACategory<EngramForgeCustomConfig>
    {
        /// <summary>
        /// Rows keyed by Arrange, with each list sorted by Id.
        /// </summary>
        private Dictionary<int, List<EngramForgeCustomConfig>> m_Groups;
        /// <summary>
        /// Slot rows ordered by Arrange then Id; index i holds slot number i + 1.
        /// </summary>
        private List<EngramForgeCustomConfig> m_SlotNodes;
        public static EngramForgeCustomConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_Groups = new Dictionary<int, List<EngramForgeCustomConfig>>();
            m_SlotNodes = new List<EngramForgeCustomConfig>();

            foreach (EngramForgeCustomConfig config in dict.Values)
            {
                if (!m_Groups.ContainsKey(config.Arrange))
                {
                    m_Groups.Add(config.Arrange, new List<EngramForgeCustomConfig>());
                }
                m_Groups[config.Arrange].Add(config);

                if (config.isSlot)
                {
                    m_SlotNodes.Add(config);
                }
            }

            // Sorting after collection makes positions independent of the order in which dict
            // enumerates its rows.
            foreach (var item in m_Groups.Values)
            {
                item.Sort((a, b) =>
                {
                    return a.Id.CompareTo(b.Id);
                });
            }

            m_SlotNodes.Sort((a, b) =>
            {
                var r = a.Arrange.CompareTo(b.Arrange);
                if (r == 0) return a.Id.CompareTo(b.Id);
                return r;
            });
        }

        /// <summary>
        /// Counts distinct Arrange values rather than taking the largest one. For example, keys 1,
        /// 2 and 5 give 3.
        /// </summary>
        public int GetArrange()
        {
            return m_Groups.Count;
        }

        /// <summary>
        /// Returns the shared sorted list itself, or null for an unknown Arrange.
        /// </summary>
        public List<EngramForgeCustomConfig> GetNodes(int arrange)
        {
            if (m_Groups.TryGetValue(arrange, out var result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Searches linearly by Id. A result of 0 means the row is not a slot or was not found, so
        /// valid slot numbers start at 1.
        /// </summary>
        public int GetSlotIndex(EngramForgeCustomConfig config)
        {
            if (config == null || !config.isSlot || m_SlotNodes == null)
            {
                return 0;
            }

            for (int i = 0; i < m_SlotNodes.Count; i++)
            {
                if (m_SlotNodes[i].Id == config.Id)
                {
                    return i + 1;
                }
            }
            return 0;
        }

        public EngramForgeCustomConfig GetSlotNode(int slot)
        {
            if (slot <= 0 || m_SlotNodes == null || slot > m_SlotNodes.Count)
            {
                return null;
            }
            return m_SlotNodes[slot - 1];
        }

        /// <summary>
        /// Row Ids take precedence: a point that matches both a row Id and a slot number resolves
        /// to the row with that Id.
        /// </summary>
        public EngramForgeCustomConfig GetPointNode(int point)
        {
            if (point <= 0)
            {
                return null;
            }

            EngramForgeCustomConfig config = Get(point);
            if (config != null)
            {
                return config;
            }
            return GetSlotNode(point);
        }

        /// <summary>
        /// Non-positive, unresolvable and free points count as active. Any other point needs info
        /// to report the node's Id as active, so a null info makes it inactive.
        /// </summary>
        public bool IsPointActive(EngramForgeInfo info, int point)
        {
            if (point <= 0)
            {
                return true;
            }

            EngramForgeCustomConfig config = GetPointNode(point);
            if (config == null || config.isFree)
            {
                return true;
            }

            return info != null && info.IsCustomActive(config.Id);
        }

        /// <summary>
        /// Uses the same rules as IsPointActive, except that the node's level in info must reach
        /// its GetMaxLevel.
        /// </summary>
        public bool IsPointMaxLevel(EngramForgeInfo info, int point)
        {
            if (point <= 0)
            {
                return true;
            }

            EngramForgeCustomConfig config = GetPointNode(point);
            if (config == null || config.isFree)
            {
                return true;
            }
            return info != null && info.GetCustomLevel(config.Id) >= config.GetMaxLevel();
        }

        /// <summary>
        /// Every point must pass, and a null or empty list passes.
        /// </summary>
        public bool CheckPointsActive(EngramForgeInfo info, int[] points)
        {
            if (points == null || points.Length == 0)
            {
                return true;
            }

            foreach (int point in points)
            {
                if (!IsPointActive(info, point))
                {
                    return false;
                }
            }
            return true;
        }

        public bool CheckPointsMaxLevel(EngramForgeInfo info, int[] points)
        {
            if (points == null || points.Length == 0)
            {
                return true;
            }

            foreach (int point in points)
            {
                if (!IsPointMaxLevel(info, point))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Any one point is enough. A null or empty list also returns true.
        /// </summary>
        public bool CheckAnyPointMaxLevel(EngramForgeInfo info, int[] points)
        {
            if (points == null || points.Length == 0)
            {
                return true;
            }

            foreach (int point in points)
            {
                if (IsPointMaxLevel(info, point))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike IsPointActive, an unknown slot counts as inactive here. Free slots are active
        /// even without player data.
        /// </summary>
        public bool IsSlotActive(EngramForgeInfo info, int slot)
        {
            EngramForgeCustomConfig config = GetSlotNode(slot);
            return config != null && (config.isFree || (info != null && info.IsCustomActive(config.Id)));
        }

        /// <summary>
        /// Sums level times NeedNum over non-free rows with a positive NeedNum; a null info gives
        /// 0. For example, levels 2 and 1 on rows needing 3 and 4 give 2×3 + 1×4 = 10.
        /// </summary>
        public int GetUsedCoreCount(EngramForgeInfo info)
        {
            if (info == null)
            {
                return 0;
            }

            int result = 0;
            foreach (EngramForgeCustomConfig config in Values)
            {
                if (config == null || config.isFree || config.NeedNum <= 0)
                {
                    continue;
                }
                result += info.GetCustomLevel(config.Id) * config.NeedNum;
            }
            return result;
        }

        public override Type ConfigType
        {
            get
            {
                return typeof(EngramForgeCustomConfig);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "EngramForgeCustomConfig";
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Instance is set only after the base EndInit returns.
            Instance = this;
        }
    }
}
