using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// One reward of a table or a mail: an item type, its class and amount (Seed for the rewards
    /// that are made from a seed). Built from a class id alone its Type stays Item, so the role
    /// finds the type from the item table when it gives it. Exported as {type, id, num[, seed]}.
    /// </summary>
    public class BonusInfo
    {
        public ItemType Type;

        public int ClassId;

        public int Amount;

        public long Seed;

        public static BonusInfo Build(ItemType type, int amount, int classId = 0, long seed = 0)
        {
            return new BonusInfo { Type = type, Amount = amount, ClassId = classId, Seed = seed };
        }

        public static BonusInfo Build(int classId, int amount, long seed = 0)
        {
            return Build(ItemType.Item, amount, classId, seed);
        }

        public BonusInfo Clone()
        {
            return Build(Type, Amount, ClassId, Seed);
        }

        public DData Export()
        {
            DData data = new DData("type", (int)Type, "id", ClassId, "num", Amount);
            if (Seed != 0)
                data.Set("seed", Seed);
            return data;
        }

        public static DData Export(int classId, int amount)
        {
            return Build(classId, amount).Export();
        }

        public static DData[] Export(IList<BonusInfo> list)
        {
            DData[] datas = new DData[list.Count];
            for (int i = 0; i < datas.Length; ++i)
                datas[i] = list[i].Export();
            return datas;
        }

        /// <summary>
        /// The list exported into datas when it has the room (a new array otherwise, as for null).
        /// </summary>
        public static DData[] Export(IList<BonusInfo> list, DData[] datas)
        {
            if (datas == null || datas.Length < list.Count)
                return Export(list);
            for (int i = 0; i < list.Count; ++i)
                datas[i] = list[i].Export();
            return datas;
        }

        /// <summary>
        /// Rewards given as class id and amount pairs.
        /// </summary>
        public static DData[] Export(int[] pairs)
        {
            DData[] datas = new DData[pairs.Length / 2];
            for (int i = 0; i < datas.Length; ++i)
                datas[i] = Export(pairs[2 * i], pairs[2 * i + 1]);
            return datas;
        }

        public static BonusInfo Restore(DData data)
        {
            return Build((ItemType)data.QueryInt("type"), data.QueryInt("num"), data.QueryInt("id"), data.QueryLong("seed"));
        }

        public static List<BonusInfo> Restore(IList<DData> list)
        {
            List<BonusInfo> infos = new List<BonusInfo>(list?.Count ?? 0);
            if (list != null)
                foreach (DData data in list)
                    infos.Add(Restore(data));
            return infos;
        }
    }
}
