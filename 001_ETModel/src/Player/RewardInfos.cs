using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// The rewards a role got during one request, sent with the reply ("_bonus"). Amounts of one
    /// item class (and magic type) add up in Rewards; item instances stay one entry each in
    /// ExtRewards.
    /// </summary>
    public class RewardInfos
    {
        public readonly Dictionary<long, RewardInfo> Rewards = new Dictionary<long, RewardInfo>();

        public readonly Dictionary<long, RewardInfo> ExtRewards = new Dictionary<long, RewardInfo>();

        public readonly Dictionary<long, RewardInfo> TypeRewards = new Dictionary<long, RewardInfo>();

        public int Count => Rewards.Count + ExtRewards.Count + TypeRewards.Count;

        public void Add(int classId, long num, int magicType = 0)
        {
            long key = ((long)magicType << 32) | (uint)classId;
            if (Rewards.TryGetValue(key, out RewardInfo info))
                info.Num += num;
            else
                Rewards.Add(key, RewardInfo.Create(0, classId, num, magicType));
        }

        public void Add(long iid, int classId, long num, int magicType = 0)
        {
            if (ExtRewards.TryGetValue(iid, out RewardInfo info))
                info.Num += num;
            else
                ExtRewards.Add(iid, RewardInfo.Create(iid, classId, num, magicType));
        }

        /// <summary>
        /// A reward of a currency type without its class id (the client shows the type).
        /// </summary>
        public void Add(ItemType type, long num, int magicType = 0)
        {
            long key = ((long)magicType << 32) | (uint)type;
            if (TypeRewards.TryGetValue(key, out RewardInfo info))
                info.Num += num;
            else
                TypeRewards.Add(key, RewardInfo.Create(0, 0, num, magicType, type));
        }

        public void Add(BonusInfo bonus, int magicType = 0)
        {
            if (bonus.ClassId != 0)
                Add(bonus.ClassId, bonus.Amount, magicType);
            else
                Add(bonus.Type, bonus.Amount, magicType);
        }

        public void Add(RewardInfo info)
        {
            if (info.Iid != 0)
                Add(info.Iid, info.Id, info.Num, info.MagicType);
            else
                Add(info.Id, info.Num, info.MagicType);
        }

        public void Clear()
        {
            Rewards.Clear();
            ExtRewards.Clear();
            TypeRewards.Clear();
        }

        /// <summary>
        /// The list of the rewards, and the rewards start over.
        /// </summary>
        public DData Export()
        {
            List<DData> list = new List<DData>(Count);
            foreach (RewardInfo info in Rewards.Values)
                list.Add(info.Export());
            foreach (RewardInfo info in ExtRewards.Values)
                list.Add(info.Export());
            foreach (RewardInfo info in TypeRewards.Values)
                list.Add(info.Export());
            Clear();
            return new DData("list", list);
        }
    }
}
