using System.Collections.Generic;

namespace ETHotfix
{
    public partial class RedPacketComponent
    {
        /// <summary>
        /// The packets sent on this server by id: who sent it, its RedPacketConfig, the shares left
        /// (RandomCount's row picked at send) and who took one.
        /// </summary>
        public readonly Dictionary<string, DData> Packets = new Dictionary<string, DData>();
    }

    /// <summary>
    /// 红包: a role sends a packet (RedPacketConfig, paid by the caller); GetCount roles may each
    /// take one share of its TotalCount of ItemId, the shares being the RandomCount row picked at
    /// send.
    /// </summary>
    public static partial class RedPacketComponentSystem
    {
        public static string AddPacket(this RedPacketComponent self, long guid, string name, int distId, int themeId, int configId,
            int strId, int rangeType, int randomKey, string legionGuid)
        {
            RedPacketConfig config = RedPacketConfigCategory.Instance.Get(configId);
            string id = IdGenerater.GenerateId().ToString();
            DData packet = new DData("id", id, "guid", guid, "name", name, "dist", distId, "theme", themeId, "cfg", configId,
                "str", strId, "range", rangeType, "key", randomKey, "legion", legionGuid,
                "shares", new List<int>(config.RandomCount.QueryIntArray(randomKey.ToString(), false)), "got", new DData());
            self.Packets[id] = packet;
            return id;
        }

        /// <summary>
        /// The role takes the next share of the packet, once. isZone and isGrab (which range and
        /// which command) change nothing the first commit shows: the packets are held here.
        /// </summary>
        public static async ETTask<DData> TryRewardRedPacket(this RedPacketComponent self, Role role, string id, bool isZone, bool isGrab)
        {
            await ETTask.CompletedTask;
            if (string.IsNullOrEmpty(id) || !self.Packets.TryGetValue(id, out DData packet))
                return ResponseUtil.CommonError(RetCode.Data_Error);
            DData got = packet.QueryData("got", true);
            List<int> shares = packet.QueryIntList("shares", true);
            if (got.ContainsKey(role.Guid.ToString()) || shares.Count == 0)
                return ResponseUtil.CommonError(RetCode.Data_Error);
            RedPacketConfig config = RedPacketConfigCategory.Instance.Get(packet.QueryInt("cfg"));
            int amount = shares[0];
            shares.RemoveAt(0);
            got.SetInt(role.Guid.ToString(), amount);
            role.Daily.RedPacketDailyTimes += 1;
            role.GiveBonus(config.ItemId, amount, LogFrom.RedPacketReward);
            return new DData("id", id, "num", amount, "bonus", role.ExportBonus());
        }
    }
}
