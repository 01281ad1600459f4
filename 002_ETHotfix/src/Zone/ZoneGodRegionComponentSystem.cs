/*
 * Serves the god region messages that game servers send to the zone: it keeps each player's synced
 * data and ranks the top three, starts and ends fights between two players, keeps a bounded list
 * of finished fights to show, and runs the hosts with their guard requests, guards and reward. Two
 * pieces of state are shared by every handler. Data holds the stored records, and any handler that
 * changes them ends by awaiting Save, which flushes before replying. Battles is held in memory
 * only and is never flushed. Init must finish before any handler runs, since each one reads
 * self.Data.
 */
using System.Linq;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. It holds the god
    /// region's records (loaded at Init, saved after each change and at Unload) and the fights
    /// under way: guid → (opponent, start time), each side under its own guid.
    /// </summary>
    public partial class ZoneGodRegionComponent : SingleComponent<ZoneGodRegionComponent>
    {
        /// <summary>
        /// Set by Init and null until then.
        /// </summary>
        public ZoneGodRegion Data;

        /// <summary>
        /// Battles only expire when InBattle compares their start time against GodRegionBattleTime.
        /// An expired entry stays here until RemoveBattle drops it or a new fight overwrites it.
        /// </summary>
        public readonly Dictionary<string, (string Target, long Time)> Battles = new Dictionary<string, (string, long)>();
    }

    /// <summary>
    /// The zone side of the god region. The first commit holds only the handlers (GodRegion.cs),
    /// the message names and CommonConfig's GodRegion* limits; each member keeps the records its
    /// name speaks of, and the game server of a player is told through 9252 (pushed to the player
    /// as 511) and 9251 (510).
    /// </summary>
    public static partial class ZoneGodRegionComponentSystem
    {
        public static async ETTask Init(this ZoneGodRegionComponent self)
        {
            // Every handler dereferences Data, so this load has to complete before the first
            // message is handled.
            self.Data = await GameplayDomain.Create<ZoneGodRegion>();
            Log.Info($"ZoneGodRegionComponent Init: {self.Data.Hosts.Count} hosts");
        }

        /// <summary>
        /// Only logs; no state is prepared here.
        /// </summary>
        public static void Ready(this ZoneGodRegionComponent self)
        {
            Log.Info("ZoneGodRegionComponent Ready");
        }

        public static async ETTask Unload(this ZoneGodRegionComponent self)
        {
            await self.Data.FlushAsync();
            Log.Info("ZoneGodRegionComponent Unload");
        }

        /// <summary>
        /// Flushes the records and then returns the given reply unchanged, so a handler can save
        /// and answer in one return. The reply is only produced after the flush completes.
        /// </summary>
        private static async ETTask<DData> Save(this ZoneGodRegionComponent self, DData reply)
        {
            await self.Data.FlushAsync();
            return reply;
        }

        /// <summary>
        /// Tells the player's game server (9252, pushed to the player as 511).
        /// </summary>
        private static void Notify(string guid, DData args)
        {
            // Writes the player's UID part into "id", which changes the caller's DData. The
            // message then goes to the app that the guid names, and the post is not awaited.
            args.Set("id", RadixHelper.UID(guid));
            Api.Zone.PostApp(RadixHelper.AppId(guid), 9252, args);
        }

        private static bool InBattle(this ZoneGodRegionComponent self, string guid)
        {
            // The null check keeps TryGetValue from being called with a null key. Example: with a
            // start at 1000 and a battle time of 300, the player is still in battle at 1299 but no
            // longer at 1300.
            return guid != null && self.Battles.TryGetValue(guid, out var battle) && DateMgr.Game.Now - battle.Time < CommonConfig.GodRegionBattleTime;
        }

        // 获取3天排行保存的服务器数量: the three players with the highest synced score
        public static async ETTask<DData> CMD_G2CS_GODREGION_GET_TOP3(this ZoneGodRegionComponent self, DData args)
        {
            List<DEntity> players = new List<DEntity>(self.Data.Players.Values);
            // Sorts by "score", highest first; b is compared to a to get the descending order.
            players.Sort((a, b) => b.DB.QueryLong("score").CompareTo(a.DB.QueryLong("score")));
            DData list = new DData();
            // Takes at most three players, and fewer when fewer have synced. "num" still counts
            // all of them.
            for (int i = 0; i < players.Count && i < 3; ++i)
                list.Set(players[i].Index, players[i].GetReadOnlyData());
            return new DData("datas", list, "num", self.Data.Players.Count);
        }

        // 获取上次举办结束时间和积分和名次: what the player's game server synced last
        public static async ETTask<DData> CMD_G2CS_GODREGION_GET_ALL(this ZoneGodRegionComponent self, DData args)
        {
            ZoneDataEntity player = self.Data.Players.GetEntity(args.QueryString("guid"));
            // An unknown player gets a plain success reply with no data, not an error.
            return player == null ? ResponseUtil.Success : new DData(player.GetReadOnlyData());
        }

        // 天神争霸同步数据
        public static async ETTask<DData> CMD_G2CS_GODREGION_SYNC_DATA(this ZoneGodRegionComponent self, DData args)
        {
            string guid = args.QueryString("guid");
            DData data = args.QueryData("data");
            if (string.IsNullOrEmpty(guid) || data == null)
                return ResponseUtil.CommonError(ErrType.Data_Error);
            // Creates the entry on first sync, and afterwards merges the new keys into it.
            self.Data.Players.GetOrNew(guid).Refresh(data, true);
            return await self.Save(ResponseUtil.Success);
        }

        // 检测战斗: a fight starts when neither side is in one; both are held for GodRegionBattleTime
        public static async ETTask<DData> CMD_G2CS_GODREGION_CHECK_BATTLE(this ZoneGodRegionComponent self, DData args)
        {
            string guid = args.QueryString("guid");
            string target = args.QueryString("target");
            if (string.IsNullOrEmpty(guid) || string.IsNullOrEmpty(target))
                return ResponseUtil.CommonError(ErrType.Data_Error);
            // Only live fights block a new one. An expired entry of either side is simply
            // overwritten below.
            if (self.InBattle(guid) || self.InBattle(target))
                return ResponseUtil.CommonError("GodRegion_In_Battle");
            long now = DateMgr.Game.Now;
            // Both sides get the same start time, so they expire together. The reply's "time" is
            // when the fight stops holding them.
            self.Battles[guid] = (target, now);
            self.Battles[target] = (guid, now);
            return new DData("time", now + CommonConfig.GodRegionBattleTime);
        }

        // 移除战斗缓存
        public static async ETTask MSG_G2CS_GODREGION_REMOVE_BATTLE(this ZoneGodRegionComponent self, DData args)
        {
            // A missing guid makes RemoveBattle return false, and nothing changes.
            self.RemoveBattle(args.QueryString("guid"));
            await ETTask.CompletedTask;
        }

        private static bool RemoveBattle(this ZoneGodRegionComponent self, string guid)
        {
            // Removing the guid also yields its opponent, whose entry is then dropped as well, so
            // both sides leave together.
            if (guid == null || !self.Battles.Remove(guid, out var battle))
                return false;
            self.Battles.Remove(battle.Target);
            return true;
        }

        // 战斗结束: only a fight under way ends; it is kept among the fights shown
        public static async ETTask<DData> CMD_G2CS_GODREGION_BATTLE_OVER(this ZoneGodRegionComponent self, DData args)
        {
            string guid = args.QueryString("guid");
            // A missing or expired fight still has its stale entries cleared. The error is
            // returned without saving, because no record changed.
            if (!self.InBattle(guid))
            {
                self.RemoveBattle(guid);
                return ResponseUtil.CommonError("GodRegion_Battle_Expired");
            }
            // The opponent is read before RemoveBattle deletes the entry.
            string target = self.Battles[guid].Target;
            self.RemoveBattle(guid);
            ZoneGodRegionShows shows = self.Data.Shows;
            // Keys are 12-digit zero-padded numbers, so string Max and Min follow numeric order.
            // Example: with keys "000000000003" and "000000000007", the new key is "000000000008".
            long no = shows.Count == 0 ? 1 : long.Parse(shows.Keys.Max()) + 1;
            shows.New(no.ToString("D12"), new DData("guid", guid, "target", target, "win", args.QueryBoolean("win"), "time", DateMgr.Game.Now));
            // Drops the lowest numbers, which are the oldest fights, until at most GodRegionMaxNum
            // remain.
            while (shows.Count > CommonConfig.GodRegionMaxNum)
                shows.Remove(shows.Keys.Min());
            return await self.Save(ResponseUtil.Success);
        }

        // 天神争霸介绍对打列表
        public static async ETTask<DData> CMD_G2CS_GODREGION_GET_SHOW_DATA(this ZoneGodRegionComponent self, DData args)
        {
            return new DData("datas", self.Data.Shows.Export());
        }

        // 天神争霸主盟: a new host while there are fewer than GodRegionMaxNum; its player is told (9251)
        public static async ETTask<DData> CMD_G2CS_GODREGION_HOST_REQUEST(this ZoneGodRegionComponent self, DData args)
        {
            string guid = args.QueryString("guid");
            if (string.IsNullOrEmpty(guid))
                return ResponseUtil.CommonError(ErrType.Data_Error);
            ZoneDataEntity host = self.Data.Hosts.GetEntity(guid);
            // The limit only stops new hosts; an existing host can always request again.
            if (host == null && self.Data.Hosts.Count >= CommonConfig.GodRegionMaxNum)
                return ResponseUtil.CommonError("GodRegion_Host_Full");
            host ??= self.Data.Hosts.GetOrNew(guid);
            // A repeated request replaces "data" and "time" but keeps the host's guards, requests,
            // setting and reward.
            host.Set("data", args.QueryData("data") ?? new DData());
            host.Set("time", DateMgr.Game.Now);
            // The host's game server is told with 9251 and the UID. The reply is the host's
            // record, returned after the save.
            Api.Zone.PostApp(RadixHelper.AppId(guid), 9251, new DData("id", RadixHelper.UID(guid)));
            return await self.Save(new DData(host.GetReadOnlyData()));
        }

        // 天神争霸主盟请求战斗设置
        public static async ETTask<DData> CMD_G2CS_GODREGION_HOST_REQUEST_SETING(this ZoneGodRegionComponent self, DData args)
        {
            ZoneDataEntity host = self.Data.Hosts.GetEntity(args.QueryString("guid"));
            if (host == null)
                return ResponseUtil.CommonError("GodRegion_Host_Not_Exist");
            // Replaces the whole setting, with an empty DData when none is sent.
            host.Set("setting", args.QueryData("setting") ?? new DData());
            return await self.Save(ResponseUtil.Success);
        }

        // 天神争霸获取主盟数据
        public static async ETTask<DData> CMD_G2CS_GODREGION_HOST_DATA(this ZoneGodRegionComponent self, DData args)
        {
            // This handler reads the host's guid from "host", while most other host handlers read
            // it from "guid".
            ZoneDataEntity host = self.Data.Hosts.GetEntity(args.QueryString("host"));
            return host == null ? ResponseUtil.CommonError("GodRegion_Host_Not_Exist") : new DData(host.GetReadOnlyData());
        }

        // 天神争霸获取主盟 派系数据
        public static async ETTask<DData> CMD_G2CS_GODREGION_HOST_ALL_DATA(this ZoneGodRegionComponent self, DData args)
        {
            return new DData("datas", self.Data.Hosts.Export());
        }

        // 天神争霸获取邀请守护数据: the hosts the player guards or asked to guard
        public static async ETTask<DData> CMD_G2CS_GODREGION_TO_GUARD(this ZoneGodRegionComponent self, DData args)
        {
            string guid = args.QueryString("guid");
            // Scans every host, so a player who guards or asked several hosts gets all of them.
            return new DData("datas", self.Data.Hosts.Export(h => h.GetStringList("guards").Contains(guid) || h.GetStringList("requests").Contains(guid)));
        }

        // 天神争霸守护请求: at most GodRegionRequestNum waiting requests a host; the host is told
        public static async ETTask<DData> CMD_G2CS_GODREGION_REQUEST_GRAYER(this ZoneGodRegionComponent self, DData args)
        {
            string guid = args.QueryString("guid");
            ZoneDataEntity host = self.Data.Hosts.GetEntity(args.QueryString("host"));
            if (host == null || string.IsNullOrEmpty(guid))
                return ResponseUtil.CommonError("GodRegion_Host_Not_Exist");
            // The list is changed locally and written back with Set below.
            List<string> requests = host.GetStringList("requests");
            // A player who already guards the host or is already waiting is refused, so no guid
            // appears twice.
            if (host.GetStringList("guards").Contains(guid) || requests.Contains(guid))
                return ResponseUtil.CommonError("GodRegion_Request_Exist");
            if (requests.Count >= CommonConfig.GodRegionRequestNum)
                return ResponseUtil.CommonError("GodRegion_Request_Full");
            requests.Add(guid);
            host.Set("requests", requests);
            // The host is told of the new request with type 9241.
            Notify(host.Index, new DData("type", 9241, "guid", guid, "host", host.Index));
            return await self.Save(ResponseUtil.Success);
        }

        // 天神争霸守护请求取消
        public static async ETTask<DData> CMD_G2CS_GODREGION_REQUEST_GRAYER_CANCEL(this ZoneGodRegionComponent self, DData args)
        {
            ZoneDataEntity host = self.Data.Hosts.GetEntity(args.QueryString("host"));
            List<string> requests = host?.GetStringList("requests");
            // A missing host gives null requests, and an absent guid makes Remove return false.
            // Both end in the same error.
            if (requests == null || !requests.Remove(args.QueryString("guid")))
                return ResponseUtil.CommonError("GodRegion_Request_Not_Exist");
            host.Set("requests", requests);
            return await self.Save(ResponseUtil.Success);
        }

        // 天神争霸守护请求同意: the player guards the host while it has fewer than GodRegionGuardrNum guards
        public static async ETTask<DData> CMD_G2CS_GODREGION_REQUEST_GRAYER_ARGEE(this ZoneGodRegionComponent self, DData args)
        {
            ZoneDataEntity host = self.Data.Hosts.GetEntity(args.QueryString("guid"));
            if (host == null)
                return ResponseUtil.CommonError("GodRegion_Host_Not_Exist");
            // "guid" names the host and "target" names the requester; a non-null reply is an error
            // key.
            string reply = self.Answer(host, args.QueryString("target"), true);
            return reply == null ? await self.Save(ResponseUtil.Success) : ResponseUtil.CommonError(reply);
        }

        // 天神争霸守护请求拒绝
        public static async ETTask<DData> CMD_G2CS_GODREGION_REQUEST_GRAYER_REFUES(this ZoneGodRegionComponent self, DData args)
        {
            ZoneDataEntity host = self.Data.Hosts.GetEntity(args.QueryString("guid"));
            if (host == null)
                return ResponseUtil.CommonError("GodRegion_Host_Not_Exist");
            string reply = self.Answer(host, args.QueryString("target"), false);
            return reply == null ? await self.Save(ResponseUtil.Success) : ResponseUtil.CommonError(reply);
        }

        // 天神争霸守护请求全部: every waiting request agreed ("agree") or refused
        public static async ETTask<DData> CMD_G2CS_GODREGION_REQUEST_GRAYER_ARGEE_REFUES_ALL(this ZoneGodRegionComponent self, DData args)
        {
            ZoneDataEntity host = self.Data.Hosts.GetEntity(args.QueryString("guid"));
            if (host == null)
                return ResponseUtil.CommonError("GodRegion_Host_Not_Exist");
            bool agree = args.QueryBoolean("agree");
            // Loops over a copy because Answer rewrites the host's requests on each call. When
            // agreeing fails on a full guard list, the second call refuses that request, so every
            // request ends up answered. Example: with two guard slots left and three requests, the
            // first two become guards and the third is refused.
            foreach (string target in host.GetStringList("requests").ToArray())
            {
                if (self.Answer(host, target, agree) != null)
                    self.Answer(host, target, false);
            }
            return await self.Save(ResponseUtil.Success);
        }

        /// <summary>
        /// Takes the target's waiting request off the host, as a guard when agreed; the target is
        /// told. The error key, or null when done.
        /// </summary>
        private static string Answer(this ZoneGodRegionComponent self, ZoneDataEntity host, string target, bool agree)
        {
            // Both checks run before anything changes, so an error leaves the host as it was.
            List<string> requests = host.GetStringList("requests");
            if (!requests.Contains(target))
                return "GodRegion_Request_Not_Exist";
            List<string> guards = host.GetStringList("guards");
            if (agree && guards.Count >= CommonConfig.GodRegionGuardrNum)
                return "GodRegion_Guard_Full";
            // On agree the request moves to the guards; on refuse it is only removed.
            requests.Remove(target);
            host.Set("requests", requests);
            if (agree)
            {
                guards.Add(target);
                host.Set("guards", guards);
            }
            // The requester hears 9242 when agreed and 9243 when refused.
            Notify(target, new DData("type", agree ? 9242 : 9243, "guid", target, "host", host.Index));
            return null;
        }

        // 天神争霸主盟最终战报: the report, with the host's reward of the blessing ("g", "f")
        public static async ETTask<DData> CMD_G2CS_GODREGION_OVER_BLESSING(this ZoneGodRegionComponent self, DData args)
        {
            ZoneDataEntity host = self.Data.Hosts.GetEntity(args.QueryString("guid"));
            if (host == null)
                return ResponseUtil.CommonError("GodRegion_Host_Not_Exist");
            // Each report stores a new reward and resets "got", so the reward can be taken once
            // per report.
            host.Set("report", args.QueryData("report") ?? new DData());
            host.Set("g", args.QueryInt("g"));
            host.Set("f", args.QueryInt("f"));
            host.Set("got", false);
            return await self.Save(ResponseUtil.Success);
        }

        // 天神争霸主盟预览奖励: the host's reward, god jade ("g") and legion jade ("f")
        public static async ETTask<DData> CMD_G2CS_GODREGION_SHOW_HOST_REWARD(this ZoneGodRegionComponent self, DData args)
        {
            ZoneDataEntity host = self.Data.Hosts.GetEntity(args.QueryString("guid"));
            if (host == null)
                return ResponseUtil.CommonError("GodRegion_Host_Not_Exist");
            // Only reads the reward, so the preview can be asked any number of times.
            return new DData("g", host.GetInt("g"), "f", host.GetInt("f"), "got", host.GetBoolean("got"));
        }

        // 天神争霸主盟领取奖励: once a report; it goes to the host by mail (the push GodRegionHostReissueResult)
        public static async ETTask<DData> CMD_G2CS_GODREGION_GET_HOST_REWARD(this ZoneGodRegionComponent self, DData args)
        {
            ZoneDataEntity host = self.Data.Hosts.GetEntity(args.QueryString("guid"));
            if (host == null)
                return ResponseUtil.CommonError("GodRegion_Host_Not_Exist");
            // && binds tighter than ||, so this refuses when the reward was taken, or when both
            // amounts are zero or less. Example: with got false, g 0 and f 5, the claim passes.
            if (host.GetBoolean("got") || host.GetInt("g") <= 0 && host.GetInt("f") <= 0)
                return ResponseUtil.CommonError("GodRegion_Reward_Received");
            // "got" is set before the push and is saved with the reply, so a second claim is
            // refused.
            host.Set("got", true);
            DData reward = new DData("g", host.GetInt("g"), "f", host.GetInt("f"), "time", DateMgr.Game.Now);
            // The host is sent the same reward and time that the reply returns.
            Api.Player.Push(host.Index, "GodRegionHostReissueResult", reward);
            return await self.Save(reward);
        }
    }
}
