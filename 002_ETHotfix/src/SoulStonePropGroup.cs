/*
 * Collects one group of soul-stone entries under a group Id set by Create. Each entry is stored as
 * a DData with id, amount and rate keys.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public class SoulStonePropGroup : IGroupData<DData>
    {
        private List<DData> m_Datas = new List<DData>();

        public int Id { get; private set; }
        public List<DData> Datas => m_Datas;

        public static SoulStonePropGroup Create(int id)
        {
            SoulStonePropGroup soulStonePropGroup = new SoulStonePropGroup();
            soulStonePropGroup.Id = id;
            return soulStonePropGroup;
        }

        public void Add(int itemId, int amount, string rate)
        {
            // Entries are appended as given, with no check for duplicates, and rate is kept as a
            // string.
            m_Datas.Add(new DData("id", itemId, "amount", amount, "rate", rate));
        }
    }
}
