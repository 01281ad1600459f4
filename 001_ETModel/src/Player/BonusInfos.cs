/*
 * Callers chain the Add methods, since each returns this, and then read the result with Export or
 * ToArray. Entries keep the order they were first added in, and merged amounts grow in place. The
 * internal list itself is never handed out.
 */
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// Rewards being gathered: amounts add up per type (currencies) or per type and class, in the
    /// order they first came; AddSeparate keeps an entry of its own. BonusInfoExtensions.Add picks
    /// the way.
    /// </summary>
    public class BonusInfos
    {
        private readonly List<BonusInfo> m_List = new List<BonusInfo>();

        public bool IsEmpty => m_List.Count == 0;

        public static BonusInfos Create()
        {
            return new BonusInfos();
        }

        public BonusInfos AddToType(ItemType type, int amount)
        {
            // A currency entry is the one of that type with class 0. For example, AddToType(t, 50)
            // followed by AddToType(t, 30) leaves one entry of 80.
            BonusInfo info = m_List.Find(b => b.Type == type && b.ClassId == 0);
            if (info != null)
                info.Amount += amount;
            else
                m_List.Add(BonusInfo.Build(type, amount));
            return this;
        }

        public BonusInfos AddToClass(ItemType type, int classId, int amount, long seed = 0)
        {
            // The seed is part of the match, so the same class with another seed starts a new
            // entry instead of adding to the old one.
            BonusInfo info = m_List.Find(b => b.Type == type && b.ClassId == classId && b.Seed == seed);
            if (info != null)
                info.Amount += amount;
            else
                m_List.Add(BonusInfo.Build(type, amount, classId, seed));
            return this;
        }

        public BonusInfos AddToClass(int classId, int amount, long seed = 0)
        {
            return AddToClass(ItemType.Item, classId, amount, seed);
        }

        public BonusInfos AddSeparate(ItemType type, int classId, int amount, long seed = 0)
        {
            // There is no lookup here: each call adds a new entry, even when an equal one is
            // already in the list.
            m_List.Add(BonusInfo.Build(type, amount, classId, seed));
            return this;
        }

        public List<BonusInfo> Export()
        {
            // The list is new, but it holds the same BonusInfo objects, so changing an amount on
            // an exported entry also changes the gathered one.
            return new List<BonusInfo>(m_List);
        }

        public DData[] ToArray()
        {
            return BonusInfo.Export(m_List);
        }
    }
}
