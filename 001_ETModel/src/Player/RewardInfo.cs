namespace ETModel
{
    /// <summary>
    /// One reward shown to the client: an item class and its amount, with the magic type that
    /// tells the client how to show it. Iid is set for a reward that is one item instance (an
    /// equip, an emblem…).
    /// </summary>
    public class RewardInfo
    {
        public long Iid;

        public int Id;

        public long Num;

        public int MagicType;

        public static RewardInfo Create(long iid, int id, long num, int magicType = 0)
        {
            return new RewardInfo { Iid = iid, Id = id, Num = num, MagicType = magicType };
        }

        public DData Export()
        {
            DData data = new DData("id", Id, "num", Num);
            if (Iid != 0)
                data.Set("iid", RadixHelper.UID(Iid));
            if (MagicType != 0)
                data.Set("mt", MagicType);
            return data;
        }
    }
}
