using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. It holds the destiny
    /// arena cup's records, loaded at Init and saved after each change and at Unload.
    /// </summary>
    public partial class ZoneDestinyArenaCupComponent : SingleComponent<ZoneDestinyArenaCupComponent>
    {
        public ZoneDestinyArenaCup Data;
    }

    /// <summary>
    /// The zone side of the destiny arena cup. The first commit holds only the handlers
    /// (DestinyArenaCup.cs) and the message names: the captains send their team and power, ask for
    /// their own matches and for the cup's rank (by power, highest first).
    /// </summary>
    public static partial class ZoneDestinyArenaCupComponentSystem
    {
        public static async ETTask Init(this ZoneDestinyArenaCupComponent self)
        {
            self.Data = await GameplayDomain.Create<ZoneDestinyArenaCup>();
            Log.Info($"ZoneDestinyArenaCupComponent Init: {self.Data.Players.Count} captains");
        }

        public static void Ready(this ZoneDestinyArenaCupComponent self)
        {
            Log.Info("ZoneDestinyArenaCupComponent Ready");
        }

        public static async ETTask Unload(this ZoneDestinyArenaCupComponent self)
        {
            await self.Data.FlushAsync();
            Log.Info("ZoneDestinyArenaCupComponent Unload");
        }

        /// <summary>
        /// The first count captains by power (every one for 0): guid, power and 1-based rank.
        /// </summary>
        public static List<DData> GetRankList(this ZoneDestinyArenaCupComponent self, int count)
        {
            List<DEntity> players = new List<DEntity>(self.Data.Players.Values);
            players.Sort((a, b) => b.DB.QueryLong("power").CompareTo(a.DB.QueryLong("power")));
            List<DData> list = new List<DData>();
            for (int i = 0; i < players.Count && (count <= 0 || i < count); ++i)
                list.Add(new DData("guid", players[i].Index, "power", players[i].DB.QueryLong("power"), "rank", i + 1));
            return list;
        }

        /* 命运对决 获取回合个人战斗记录 */
        public static async ETTask<DData> CMD_G2CS_ZONE_DESTINYARENA_CUP_MY_MATCH(this ZoneDestinyArenaCupComponent self, DData args)
        {
            ZoneDataEntity player = self.Data.Players.GetEntity(args.QueryString("guid"));
            if (player == null)
                return ResponseUtil.CommonError("DestinyArenaCup_Not_Join");
            return new DData("matches", player.GetData("matches") ?? new DData());
        }

        /* 命运对决 通知跨服命运对决队长队伍和战力 */
        public static async ETTask<DData> CMD_G2CS_ZONE_DESTINYARENA_CUP_UPDATE_TEAM(this ZoneDestinyArenaCupComponent self, DData args)
        {
            string guid = args.QueryString("guid");
            if (string.IsNullOrEmpty(guid))
                return ResponseUtil.CommonError(ErrType.Data_Error);
            ZoneDataEntity player = self.Data.Players.GetOrNew(guid);
            player.Set("team", args.QueryData("team") ?? new DData());
            player.Set("power", args.QueryLong("power"));
            await self.Data.FlushAsync();
            return ResponseUtil.Success;
        }

        /* 命运对决 返回排行榜 */
        public static async ETTask<DData> CMD_G2CS_ZONE_DESTINYARENA_CUP_RANK(this ZoneDestinyArenaCupComponent self, DData args)
        {
            return new DData("list", self.GetRankList(0));
        }
    }
}
