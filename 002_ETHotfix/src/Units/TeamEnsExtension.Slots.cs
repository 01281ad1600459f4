using System.Collections.Generic;

namespace ETHotfix
{
    public static partial class TeamEnsExtension
    {
        /// <summary>
        /// The team's slots as [{IID, Slot}], in slot order (a saved lineup reads them back so).
        /// </summary>
        public static List<DData> GetSlotInfos(this TeamEns self)
        {
            var list = new List<DData>();
            foreach (KeyValuePair<int, long> pair in self.ID2Unit)
            {
                list.Add(new DData("IID", pair.Value, "Slot", pair.Key));
            }
            list.SortQ(SortSlot, false);
            return list;
        }

        /// <summary>
        /// Orders slot entries by their "Slot".
        /// </summary>
        public static int SortSlot(DData a, DData b)
        {
            return a.QueryInt("Slot").CompareTo(b.QueryInt("Slot"));
        }
    }
}
