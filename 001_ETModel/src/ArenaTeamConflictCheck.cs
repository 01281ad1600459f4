/*
 * Gathers team-preset conflict items into a result that rejects empty and repeated entries,
 * reports which severities are present, and sorts the items in place. A helper also finds where
 * two preset ids sit in an ordered id list. Items enter through Add or AddRange, which share one
 * key set, so a conflict reported twice is kept once. Sort may run at any point and only reorders
 * Items.
 */
using System.Collections.Generic;


namespace ETModel
{
    public sealed class TeamPresetConflictItem
    {
        public TeamPresetConflictCode Code { get; set; }
        public TeamPresetConflictSeverity Severity { get; set; }
        public long PresetId { get; set; }
        public int TeamIndex { get; set; }
        public int Slot { get; set; }
        public long UnitIid { get; set; }
        public int TargetTeamType { get; set; }
        public List<string> MessageArgs { get; set; } = new List<string>();

        /// <summary>
        /// Severity and MessageArgs are not part of the key, so two items that differ only there
        /// count as duplicates, and the first one added is kept.
        /// </summary>
        internal string DeduplicationKey()
        {
            return $"{(int)Code}:{PresetId}:{TeamIndex}:{Slot}:{UnitIid}:{TargetTeamType}";
        }
    }

    public sealed class TeamPresetConflictResult
    {
        private readonly List<TeamPresetConflictItem> m_Items = new List<TeamPresetConflictItem>();
        private readonly HashSet<string> m_Keys = new HashSet<string>(System.StringComparer.Ordinal);

        public IReadOnlyList<TeamPresetConflictItem> Items => m_Items;

        public bool HasBlock => HasSeverity(TeamPresetConflictSeverity.Block);
        public bool HasWarning => HasSeverity(TeamPresetConflictSeverity.Warning);
        public bool HasTip => HasSeverity(TeamPresetConflictSeverity.Tip);

        /// <summary>
        /// Returns true only when the item was stored. A null item, an item with Code None, or an
        /// item whose key was already seen returns false and changes nothing.
        /// </summary>
        public bool Add(TeamPresetConflictItem item)
        {
            if (item == null || item.Code == TeamPresetConflictCode.None)
            {
                return false;
            }
            if (!m_Keys.Add(item.DeduplicationKey()))
            {
                return false;
            }
            m_Items.Add(item);
            return true;
        }

        /// <summary>
        /// A null sequence is ignored; otherwise each element goes through Add, and rejected ones
        /// are skipped without notice.
        /// </summary>
        public void AddRange(IEnumerable<TeamPresetConflictItem> items)
        {
            if (items == null)
            {
                return;
            }
            foreach (TeamPresetConflictItem item in items)
            {
                Add(item);
            }
        }

        public void Sort()
        {
            m_Items.Sort(Compare);
        }

        private bool HasSeverity(TeamPresetConflictSeverity severity)
        {
            for (int i = 0; i < m_Items.Count; i++)
            {
                if (m_Items[i].Severity == severity)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Orders by severity descending (right is compared to left), then by team index, slot,
        /// code and unit id ascending. List.Sort is not stable, so items equal on all five keys may
        /// swap places.
        /// </summary>
        private static int Compare(TeamPresetConflictItem left, TeamPresetConflictItem right)
        {
            int cmp = right.Severity.CompareTo(left.Severity);
            if (cmp != 0)
            {
                return cmp;
            }
            cmp = left.TeamIndex.CompareTo(right.TeamIndex);
            if (cmp != 0)
            {
                return cmp;
            }
            cmp = left.Slot.CompareTo(right.Slot);
            if (cmp != 0)
            {
                return cmp;
            }
            cmp = left.Code.CompareTo(right.Code);
            if (cmp != 0)
            {
                return cmp;
            }
            return left.UnitIid.CompareTo(right.UnitIid);
        }
    }

    public static class TeamPresetOrder
    {
        /// <summary>
        /// Both out values start at -1 and stay there on failure. A null list, a zero or negative
        /// id, or equal ids fail at once, and if an id occurs more than once the last index wins.
        /// Example: ids [5, 8, 9] with source 9 and target 5 gives sourceIndex 2, targetIndex 0 and
        /// true.
        /// </summary>
        public static bool TryGetMove(IList<long> ids, long sourceId, long targetId, out int sourceIndex, out int targetIndex)
        {
            sourceIndex = -1;
            targetIndex = -1;
            if (ids == null || sourceId <= 0 || targetId <= 0 || sourceId == targetId)
            {
                return false;
            }
            for (int i = 0; i < ids.Count; i++)
            {
                if (ids[i] == sourceId)
                {
                    sourceIndex = i;
                }
                if (ids[i] == targetId)
                {
                    targetIndex = i;
                }
            }
            return sourceIndex >= 0 && targetIndex >= 0 && sourceIndex != targetIndex;
        }
    }
}
