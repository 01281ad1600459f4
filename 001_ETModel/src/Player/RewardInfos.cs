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

        public int Count => Rewards.Count + ExtRewards.Count;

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
            Clear();
            return new DData("list", list);
        }
    }
}
