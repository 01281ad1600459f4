using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The records of the dice map's cross-server match: the players who can be matched, by guid,
    /// with what their game servers last sent and the reports of the raids on their boards
    /// ("reports": attacker guid → report).
    /// </summary>
    public class ZoneDiceMapMatch : GameplayDomain
    {
        public readonly ZoneDiceMapMatchPlayers Players;

        public ZoneDiceMapMatch() : base("dicemapmatch")
        {
            Players = new ZoneDiceMapMatchPlayers(this);
        }
    }

    public class ZoneDiceMapMatchPlayers : ZoneDataContainer
    {
        public override string DataKey => "p1";

        public ZoneDiceMapMatchPlayers(DDomain domain) : base(domain)
        {
        }
    }

    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. It holds the dice map
    /// match's records, loaded at Init and saved after each change and at Unload.
    /// </summary>
    public partial class ZoneDiceMapMatchComponent : SingleComponent<ZoneDiceMapMatchComponent>
    {
        public ZoneDiceMapMatch Data;
    }

    /// <summary>
    /// The zone side of the dice map match. The first commit holds the handlers (DiceMapMatch.cs)
    /// and the game side's calls (CMD_DICE_MAP.cs): GET_MATCH sends the player and its last
    /// candidates and keeps the reply's "data" (guid → candidate), SELECT_MATCH sends a candidate's
    /// guid and plays the board the reply holds (its game server's export, asked with 16001), the
    /// match's end posts the raid's report for the board's owner.
    /// </summary>
    public static partial class ZoneDiceMapMatchComponentSystem
    {
        /// <summary>
        /// A role's guid as the UID text the match keeps and 16001 reads: the game side sends its
        /// own role as the long (player.Guid), another's as the text it was given.
        /// </summary>
        private static string QueryGuid(DData args, string key)
        {
            object value = args.Query(key);
            return value == null || value is string ? (string)value : System.Convert.ToInt64(value).UID();
        }

        public static async ETTask Init(this ZoneDiceMapMatchComponent self)
        {
            self.Data = await GameplayDomain.Create<ZoneDiceMapMatch>();
            Log.Info($"ZoneDiceMapMatchComponent Init: {self.Data.Players.Count} players");
        }

        public static async ETTask Unload(this ZoneDiceMapMatchComponent self)
        {
            await self.Data.FlushAsync();
            Log.Info("ZoneDiceMapMatchComponent Unload");
        }

        //更新玩家信息
        public static async ETTask MSG_G2CS_ZONE_DICEMAP_UPDATE_PLAYER(this ZoneDiceMapMatchComponent self, DData args)
        {
            string guid = QueryGuid(args, "guid");
            if (string.IsNullOrEmpty(guid))
                return;
            self.Data.Players.GetOrNew(guid).Refresh(args, true);
            await self.Data.FlushAsync();
        }

        /// <summary>
        /// 获取匹配列表: the player joins the players who can be matched; the candidates are the
        /// others, those of its last list only when there is nobody else.
        /// </summary>
        public static async ETTask<DData> CMD_G2CS_ZONE_DICEMAP_GET_MATCH(this ZoneDiceMapMatchComponent self, DData args)
        {
            string player = QueryGuid(args, "player");
            if (string.IsNullOrEmpty(player))
                return ResponseUtil.CommonError(ErrType.Data_Error);
            self.Data.Players.GetOrNew(player).Set("guid", player);
            DData last = args.QueryData("data");
            DData candidates = new DData();
            DData again = new DData();
            foreach (DEntity entity in self.Data.Players.Values)
            {
                if (entity.Index == player)
                    continue;
                DData candidate = new DData("guid", entity.Index);
                if (last != null && last.ContainsKey(entity.Index))
                    again.Set(entity.Index, candidate);
                else
                    candidates.Set(entity.Index, candidate);
            }
            await self.Data.FlushAsync();
            return new DData("data", candidates.Count > 0 ? candidates : again);
        }

        /// <summary>
        /// 选择对手: the board of the candidate, as its game server exports it (16001).
        /// </summary>
        public static async ETTask<DData> CMD_G2CS_ZONE_DICEMAP_SELECT_MATCH(this ZoneDiceMapMatchComponent self, DData args)
        {
            string guid = args.QueryString("guid");
            if (self.Data.Players.GetEntity(guid) == null)
                return ResponseUtil.CommonError("DiceMap_Match_Not_Exist");
            DData board = await Api.Zone.SendRole(guid, 16001, new DData("guid", guid));
            return board ?? ResponseUtil.CommonError(ErrType.Data_Error);
        }

        //对战战报回传: kept for the board's owner ("player")
        public static async ETTask MSG_G2CS_ZONE_DICEMAP_FINISH_MATCH(this ZoneDiceMapMatchComponent self, DData args)
        {
            ZoneDataEntity owner = self.Data.Players.GetEntity(args.QueryString("player"));
            string attacker = QueryGuid(args, "guid");
            if (owner == null || string.IsNullOrEmpty(attacker))
                return;
            DData reports = owner.GetData("reports") ?? new DData();
            reports.Set(attacker, args);
            owner.Set("reports", reports);
            await self.Data.FlushAsync();
        }
    }
}
