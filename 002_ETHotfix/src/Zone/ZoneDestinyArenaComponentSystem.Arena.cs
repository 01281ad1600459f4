/*
 * Runs the destiny arena's rank board: Ranks maps rank text to its holder, Players holds each
 * player's rank, wins, losses and last list, and a rank without an entry belongs to that rank's
 * robot. BATTLE_LIST stores a list, BATTLE_CHECK opens a fight in the in-memory Battles map, and
 * BATTLE_BALANCE or SWEEP settle through Balance, which swaps ranks on a win upward.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The destiny arena's handler members, on DestinyArenaConfig's board (see
    /// ZoneDestinyArenaComponentSystem).
    /// </summary>
    public static partial class ZoneDestinyArenaComponentSystem
    {
        /// <summary>
        /// Flushes the whole arena domain first, so the reply goes out only after its changes are
        /// written.
        /// </summary>
        private static async ETTask<DData> Save(this ZoneDestinyArenaComponent self, DData reply)
        {
            await self.Data.FlushAsync();
            return reply;
        }

        /// <summary>
        /// The guid holding the rank: a player, or the rank's robot.
        /// </summary>
        public static string GetGuid(this ZoneDestinyArenaComponent self, int rank)
        {
            // A missing rank entry falls back to that rank's robot, so an empty rank 7 yields the
            // robot built for 7.
            return self.Data.Ranks.GetEntity(rank.ToString())?.GetString("guid") ?? DestinyArenaConfig.BuildDestinyArenaRobotGuid(rank);
        }

        /// <summary>
        /// The rank of a guid: a player's, a robot's own, or UnrankedRank.
        /// </summary>
        public static int GetRank(this ZoneDestinyArenaComponent self, string guid)
        {
            // A robot keeps its own rank only while no player entry sits on it; once a player
            // takes that rank, the robot counts as UnrankedRank.
            if (DestinyArenaConfig.TryGetDestinyArenaRobotRank(guid, out int robot))
                return self.Data.Ranks.GetEntity(robot.ToString()) == null ? robot : DestinyArenaConfig.UnrankedRank;
            return self.Data.Players.GetEntity(guid)?.GetInt("rank", DestinyArenaConfig.UnrankedRank) ?? DestinyArenaConfig.UnrankedRank;
        }

        private static void SetRank(this ZoneDestinyArenaComponent self, string guid, int rank)
        {
            // A robot has no record, so giving it a rank only clears that slot, which then shows
            // the robot built for that rank.
            if (DestinyArenaConfig.IsDestinyArenaRobotGuid(guid))
            {
                self.Data.Ranks.Remove(rank.ToString());
                return;
            }
            self.Data.Players.GetOrNew(guid).Set("rank", rank);
            // Ranks past RankCapacity live on the player record alone; the board keeps entries
            // only for the ranks it shows.
            if (rank <= DestinyArenaConfig.RankCapacity)
                self.Data.Ranks.GetOrNew(rank.ToString()).Set("guid", guid);
        }

        private static bool InBattle(this ZoneDestinyArenaComponent self, string guid)
        {
            // A fight lasts InBattleTime from its start; older entries stay in Battles but read as
            // no fight.
            return guid != null && self.Battles.TryGetValue(guid, out var battle) && DateMgr.Game.Now - battle.Time < DestinyArenaConfig.InBattleTime;
        }

        private static DData BuildInfo(this ZoneDestinyArenaComponent self, string guid)
        {
            // win and lose appear only for a guid with a player record, so robots reply without
            // them.
            DData info = new DData("guid", guid, "rank", self.GetRank(guid), "robot", DestinyArenaConfig.IsDestinyArenaRobotGuid(guid));
            ZoneDataEntity player = self.Data.Players.GetEntity(guid);
            if (player != null)
            {
                info.Set("win", player.GetInt("win"));
                info.Set("lose", player.GetInt("lose"));
            }
            return info;
        }

        /* 命运对决 获取对手列表 */
        public static async ETTask<DData> CMD_G2CS_ZONE_DESTINYARENA_BATTLE_LIST(this ZoneDestinyArenaComponent self, DData args)
        {
            string guid = args.QueryString("guid");
            if (string.IsNullOrEmpty(guid))
                return ResponseUtil.CommonError(ErrType.Data_Error);
            int rank = self.GetRank(guid);
            // The pool is up to MatchPoolSize ranks just above the player: rank 20 with a pool
            // size of 10 gives 10..19, and rank 1 gives an empty list.
            int last = rank - 1;
            int first = System.Math.Max(1, rank - DestinyArenaConfig.MatchPoolSize);
            List<int> pool = new List<int>();
            for (int r = first; r <= last; ++r)
                pool.Add(r);
            RandomX.I.Disorder(pool);
            List<string> list = new List<string>();
            DData datas = new DData();
            for (int i = 0; i < pool.Count && list.Count < DestinyArenaConfig.MatchTargetCount; ++i)
            {
                string target = self.GetGuid(pool[i]);
                list.Add(target);
                datas.Set(target, self.BuildInfo(target));
            }
            // The list is stored on the player's record, creating it if needed, because
            // BATTLE_CHECK accepts only a target from the latest list.
            self.Data.Players.GetOrNew(guid).Set("list", list);
            return await self.Save(new DData("datas", datas, "rank", rank));
        }

        /* 命运对决 对手信息 */
        public static async ETTask<DData> CMD_G2CS_ZONE_DESTINYARENA_BATTLE_INFO(this ZoneDestinyArenaComponent self, DData args)
        {
            return self.BuildInfo(args.QueryString("target"));
        }

        /* 命运对决 获取玩家自身的信息 */
        public static async ETTask<DData> CMD_G2CS_ZONE_DESTINYARENA_GET_PLAYER_INFO(this ZoneDestinyArenaComponent self, DData args)
        {
            return self.BuildInfo(args.QueryString("guid"));
        }

        /* 命运对决 对战信息: only an opponent of the player's last list, while neither side fights */
        public static async ETTask<DData> CMD_G2CS_ZONE_DESTINYARENA_BATTLE_CHECK(this ZoneDestinyArenaComponent self, DData args)
        {
            string guid = args.QueryString("guid");
            string target = args.QueryString("target");
            ZoneDataEntity player = self.Data.Players.GetEntity(guid);
            // Rejects a caller that never fetched a list and any target outside its latest list.
            if (player == null || target == null || !player.GetStringList("list").Contains(target))
                return ResponseUtil.CommonError("DestinyArena_Target_Error");
            if (self.InBattle(guid) || self.InBattle(target))
                return ResponseUtil.CommonError("DestinyArena_In_Battle");
            long now = DateMgr.Game.Now;
            // Both sides get the same start, so each is busy for the same window; these entries
            // live only in memory, hence no Save.
            self.Battles[guid] = (target, now);
            self.Battles[target] = (guid, now);
            return new DData("target", self.BuildInfo(target), "time", now + DestinyArenaConfig.InBattleTime);
        }

        /* 命运对决 对战结算 */
        public static async ETTask<DData> CMD_G2CS_ZONE_DESTINYARENA_BATTLE_BALANCE(this ZoneDestinyArenaComponent self, DData args)
        {
            string guid = args.QueryString("guid");
            if (!self.InBattle(guid))
                return ResponseUtil.CommonError("DestinyArena_Battle_Expired");
            string target = self.Battles[guid].Target;
            // Both entries are dropped before settling, so the opponent cannot settle the same
            // fight again.
            self.Battles.Remove(guid);
            self.Battles.Remove(target);
            return await self.Save(self.Balance(guid, target, args.QueryBoolean("win")));
        }

        private static DData Balance(this ZoneDestinyArenaComponent self, string guid, string target, bool win)
        {
            int rank = self.GetRank(guid);
            int targetRank = self.GetRank(target);
            ZoneDataEntity player = self.Data.Players.GetOrNew(guid);
            // Only the caller's record counts the result; the target's win and lose stay
            // unchanged.
            player.Set(win ? "win" : "lose", player.GetInt(win ? "win" : "lose") + 1);
            if (win && targetRank < rank)
            {
                // The winner's old slot is cleared, the loser takes it and the winner takes the
                // loser's: a player at 8 beating a player at 5 leaves the target on 8 and the
                // caller on 5, replying old 8, rank 5.
                if (rank <= DestinyArenaConfig.RankCapacity)
                    self.Data.Ranks.Remove(rank.ToString());
                self.SetRank(target, rank);
                self.SetRank(guid, targetRank);
            }
            return new DData("win", win, "old", rank, "rank", self.GetRank(guid));
        }

        /* 跨服服务器支持扫荡，回传胜负分数: a sweep wins over an opponent ranked below the player */
        public static async ETTask<DData> CMD_G2CS_ZONE_DESTINYARENA_SWEEP(this ZoneDestinyArenaComponent self, DData args)
        {
            string guid = args.QueryString("guid");
            string target = args.QueryString("target");
            // A sweep needs a target ranked strictly worse, so Balance never swaps ranks here and
            // only adds a win: caller 5, target 9 stays at 5.
            if (string.IsNullOrEmpty(guid) || string.IsNullOrEmpty(target) || self.GetRank(target) <= self.GetRank(guid))
                return ResponseUtil.CommonError("DestinyArena_Sweep_Error");
            return await self.Save(self.Balance(guid, target, true));
        }

        /* 命运对决 查看排行榜: ranks from..from+count-1 */
        public static async ETTask<DData> CMD_G2CS_ZONE_DESTINYARENA_RANK(this ZoneDestinyArenaComponent self, DData args)
        {
            // from 3 with count 5 lists ranks 3..7; a from past RankCapacity returns an empty
            // list.
            int from = System.Math.Max(1, args.QueryInt("from", 1));
            int to = System.Math.Min(DestinyArenaConfig.RankCapacity, from + args.QueryInt("count", DestinyArenaConfig.RankCapacity) - 1);
            DData list = new DData();
            for (int r = from; r <= to; ++r)
                list.Set(r.ToString(), self.GetGuid(r));
            return new DData("list", list, "rank", self.GetRank(args.QueryString("guid")));
        }

        /* 命运对决 战区结算前十 */
        public static async ETTask<DData> CMD_G2CS_ZONE_DESTINYARENA_BALANCE_TOP(this ZoneDestinyArenaComponent self, DData args)
        {
            DData list = new DData();
            for (int r = 1; r <= 10; ++r)
                list.Set(r.ToString(), self.BuildInfo(self.GetGuid(r)));
            return new DData("list", list);
        }

        /* 命运对决 本赛季冠军投票信息: the cup's captains by power */
        public static async ETTask<DData> CMD_G2CS_ZONE_DESTINYARENA_SEASON_VOTE_LIST(this ZoneDestinyArenaComponent self, DData args)
        {
            // Count 0 asks for every captain, strongest first.
            return new DData("list", SingleComponent<ZoneDestinyArenaCupComponent>.Instance.GetRankList(0));
        }

        /* 命运对决 本赛季的前-三名 */
        public static async ETTask<DData> CMD_G2CS_ZONE_DESTINYARENA_CUP_TOP3(this ZoneDestinyArenaComponent self, DData args)
        {
            return new DData("list", SingleComponent<ZoneDestinyArenaCupComponent>.Instance.GetRankList(3));
        }
    }
}
