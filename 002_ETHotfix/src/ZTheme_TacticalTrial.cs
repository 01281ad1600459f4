/*
 * Runs a ranked challenge activity on a shared zone domain, backed by an external rank store.
 * Players read opponents, start locked battles against ranked players or robot seats, and report
 * results that swap seats on the board. The current ChainTimer doubles as a generation token: each
 * async path captures m_Timer and gives up with Data_Expired if it changed across an await, so a
 * reset or restart voids requests already in flight. Domain.InBattleDict holds a per-guid battle
 * stamp that BATTLE sets and RESULT or CANCEL releases. Timer ticks seed 250 robot seats and pay
 * daily and final rewards, and ResetDataAsync rebuilds all of it while blocking that work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Works on a ZoneTacticalTrial domain. Every public command runs CheckRequest first, except
    /// DebugResetAsync and ResetDataAsync, and RESULT runs it through CompleteTrialBattle.
    /// </summary>
    public class ZTheme_TacticalTrial : AZoneThemeDomainHandler<ZoneTacticalTrial>
    {
        /// <summary>
        /// Replaced by StartTimer, Reset and ResetDataAsync, and compared by reference after
        /// awaits. A mismatch means the activity was restarted or reset, so the caller's work is
        /// stale.
        /// </summary>
        ChainTimer m_Timer;
        /// <summary>
        /// True only while ResetDataAsync runs. CheckRequest, OnTimer and RESULT refuse to work
        /// while it is set.
        /// </summary>
        bool m_DebugResetting;
        /// <summary>
        /// Count of ProcessTimer calls still in flight. ResetDataAsync refuses to start while it is
        /// above zero.
        /// </summary>
        int m_TimerRunning;
        /// <summary>
        /// Count of CompleteTrialBattle calls still in flight. It blocks ResetDataAsync in the same
        /// way.
        /// </summary>
        int m_ResultRunning;
        /// <summary>
        /// Rank 1 may target any seat from 1 to this. ReadOpponentsAsync also lists every seat in
        /// this range, besides the chosen ones.
        /// </summary>
        const int FixedOpponentRankCount = 10;
        /// <summary>
        /// Period key passed to every Api.Rank call. Together with ID and the version, it selects
        /// this activity's board.
        /// </summary>
        const int ActivityRankPeriod = 1995;
        /// <summary>
        /// Removes a lock only when it still holds this battle's stamp, so a stale result cannot
        /// free a newer battle by either side. An empty enemy is skipped.
        /// </summary>
        static void ReleaseBattle(Dictionary<string, int> inBattle, string guid, string enemy, int battleTime)
        {
            if (inBattle.TryGetValue(guid, out var token) && token == battleTime)
                inBattle.Remove(guid);
            if (!string.IsNullOrEmpty(enemy) && inBattle.TryGetValue(enemy, out token) && token == battleTime)
                inBattle.Remove(enemy);
        }
        /// <summary>
        /// Robot guids get a config robot team for their seat, marked with a localized robot name
        /// and a version-based icon. Other guids get the player's saved TacticalTrial team. The
        /// result can be null when no robot team is found.
        /// </summary>
        async ETTask<DData> ReadDefenseAsync(string enemyGuid)
        {
            DData team;
            if (DestinyArenaConfig.TryGetDestinyArenaRobotRank(enemyGuid, out var battleRank))
            {
                var used = new List<int>();
                team = DestinyArenaConfig.GetRandomRobot(battleRank, (int)TeamType.TacticalTrial, ref used);
                if (team != null)
                {
                    // The robot team is round-tripped through ToBytes and FromBytes before Name,
                    // isLocalName and Icon are set on it.
                    team = DData.FromBytes(team.ToBytes()); team.SetString("Name", "TacticalTrial_Robot"); team.SetBoolean("isLocalName", true);
                    team.SetInt("Icon", TacticalTrialConfig.GetRobotIcon(Domain.Profile.Version, battleRank));
                }
            }
            else team = await Api.Player.GetTeamAsync(enemyGuid, TeamType.TacticalTrial);
            return team;
        }

        /// <summary>
        /// Shows the defense of one target before a battle. "readonly" is true for rank 1, because
        /// BATTLE refuses to start battles for rank 1.
        /// </summary>
        public async ETTask<DData> CMD_G2CS_TACTICAL_TRIAL_TARGET(DData args)
        {
            // The timer is captured before the first await, so each later comparison detects a
            // restart that happened in between.
            var timer = m_Timer; var r = CheckRequest(args); if (r != null) return r;
            // GetMemberRankAsync returns -1 only when the timer changed. A result of 0 means the
            // caller is unranked.
            var rank = await GetMemberRankAsync(args.QueryString("guid")); if (rank < 0) return ResponseUtil.CommonError("Data_Expired");
            var guid = args.QueryString("guid"); var enemyGuid = args.QueryString("enemy"); var targetRank = args.QueryInt("rank");
            var target = await Api.Rank.QueryAsync(ActivityRankPeriod, ID, targetRank, Domain.Profile.Version, true);
            if (timer != m_Timer) return ResponseUtil.CommonError("Data_Expired");
            // The seat must still hold the same guid and score. Rank 1 may pick seats 1 to 10; any
            // other rank, including 0, must pass CanChallenge.
            if (target == null || target.Guid != enemyGuid || target.Score != targetRank || (rank == 1 ? targetRank < 1 || targetRank > FixedOpponentRankCount : !TacticalTrialRules.CanChallenge(rank, targetRank)))
                return ResponseUtil.CommonError("DestinyArena_Rank_Change");
            var team = await ReadDefenseAsync(enemyGuid);
            if (timer != m_Timer) return ResponseUtil.CommonError("Data_Expired");
            if (team?.QueryData("team") == null) return ResponseUtil.CommonError("Data_Error");
            return new DData("team", team, "member", target, "readonly", rank == 1);
        }

        /// <summary>
        /// Locks both sides, checks the request again against the live board, then returns the
        /// battle package and a settlement record. The client sends the settlement back to RESULT,
        /// and its battleTime is the stamp that RESULT and CANCEL must present.
        /// </summary>
        public async ETTask<DData> CMD_G2CS_TACTICAL_TRIAL_BATTLE(DData args)
        {
            var timer = m_Timer; var r = CheckRequest(args); if (r != null) return r;
            var guid = args.QueryString("guid"); var enemyGuid = args.QueryString("enemy"); var targetRank = args.QueryInt("rank");
            var token = args.QueryLong("token"); var attack = args.QueryData("team");
            var activity = TacticalTrialConfig.GetActivity(ID); var hero = args.QueryInt("hero");
            // The token seeds the battle and must be positive. The chosen hero must be one of the
            // activity's battle heroes and must also fill a slot in the attacking team.
            if (token <= 0 || string.IsNullOrEmpty(enemyGuid) || guid == enemyGuid || attack?.QueryData("team") == null || !TacticalTrialConfig.GetBattleHeroes(activity).Contains(hero) || !attack.QueryData("team").QueryList<DData>("SlotInfos", false).Any(x => x.QueryInt("UnitId") == hero))
                return ResponseUtil.CommonError("Data_Error");
            var inBattle = Domain.InBattleDict;
            // A lock is live while stamp + 300 > Now. For example, stamp 1000 is still busy at Now
            // 1299 and free at Now 1300. An expired lock is simply overwritten below.
            if (inBattle.TryGetValue(enemyGuid, out var token2) && token2 + 300 > DateMgr.Game.Now) return ResponseUtil.CommonError("DestinyArena_Enemy_In_Battle");
            if (inBattle.TryGetValue(guid, out token2) && token2 + 300 > DateMgr.Game.Now) return ResponseUtil.CommonError("DestinyArena_My_In_Battle");
            // Both locks are taken before any await, so a concurrent BATTLE for either guid sees
            // them. Every early return after this point releases them.
            var battleTime = DateMgr.Game.Now; inBattle[guid] = battleTime; inBattle[enemyGuid] = battleTime;
            var rank = await GetMemberRankAsync(guid);
            if (rank < 0) { ReleaseBattle(inBattle, guid, enemyGuid, battleTime); return ResponseUtil.CommonError("Data_Expired"); }
            var target = await Api.Rank.QueryAsync(ActivityRankPeriod, ID, targetRank, Domain.Profile.Version, true);
            if (timer != m_Timer) { ReleaseBattle(inBattle, guid, enemyGuid, battleTime); return ResponseUtil.CommonError("Data_Expired"); }
            if (target == null || target.Guid != enemyGuid || target.Score != targetRank || (rank == 1 ? targetRank < 1 || targetRank > FixedOpponentRankCount : !TacticalTrialRules.CanChallenge(rank, targetRank)))
            { ReleaseBattle(inBattle, guid, enemyGuid, battleTime); return ResponseUtil.CommonError("DestinyArena_Rank_Change"); }
            // Rank 1 can view targets but never fight. CanCreateBattle also gates battle creation
            // by version and EndTime.
            if (rank == 1 || !TacticalTrialRules.CanCreateBattle(Domain.Profile.Version, EndTime, DateMgr.Game.Now)) { ReleaseBattle(inBattle, guid, enemyGuid, battleTime); return ResponseUtil.CommonError("NotOpen"); }
            var enemy = await ReadDefenseAsync(enemyGuid);
            // After the last await, both locks must still carry this stamp. A cancel, an expiry
            // plus a new battle, or a restart could have replaced them in the meantime.
            if (timer != m_Timer || !inBattle.TryGetValue(guid, out token2) || token2 != battleTime || !inBattle.TryGetValue(enemyGuid, out token2) || token2 != battleTime) { ReleaseBattle(inBattle, guid, enemyGuid, battleTime); return ResponseUtil.CommonError("Data_Expired"); }
            if (enemy?.QueryData("team") == null) { ReleaseBattle(inBattle, guid, enemyGuid, battleTime); return ResponseUtil.CommonError("Data_Error"); }
            var battle = new DData("type", (int)BattleType.TacticalTrial, "seed", token, "team", attack, "eteam", enemy, "tactics", args.QueryString("tactics"),
                "fill", new DData("id", ID, "version", Domain.Profile.Version, "token", token, "hero", hero, "map", activity.Map, "seconds", activity.BattleSeconds, "buffCalcVersion", 1, "buffAttrs", CommonConfig.TacticalTrialBuffAttrs, "buffValues", CommonConfig.TacticalTrialBuffValues));
            // The locks are stamped again after the awaits, so the 300 window runs from when the
            // package is handed out. The settlement carries this newer stamp.
            battleTime = DateMgr.Game.Now; inBattle[guid] = battleTime; inBattle[enemyGuid] = battleTime;
            var result = new DData("id", ID, "version", Domain.Profile.Version, "guid", guid, "enemy", enemyGuid, "oldRank", rank, "targetRank", targetRank, "battleTime", battleTime, "token", token);
            return new DData("battle", battle, "token", token, "settlement", result);
        }

        /// <summary>
        /// The counter brackets the whole settlement, so ResetDataAsync can see that one is still
        /// in progress.
        /// </summary>
        public async ETTask<DData> CMD_G2CS_TACTICAL_TRIAL_RESULT(DData args)
        {
            if (m_DebugResetting) return ResponseUtil.CommonError("Data_Expired");
            m_ResultRunning++;
            try { return await CompleteTrialBattle(args); }
            finally { m_ResultRunning--; }
        }

        /// <summary>
        /// Settles a battle in this order: request check, activity still open, stamp match, expiry,
        /// then the board swap. Only the swap itself touches the rank store.
        /// </summary>
        async ETTask<DData> CompleteTrialBattle(DData args)
        {
            var r = CheckRequest(args, true); if (r != null) return r;
            var timer = m_Timer;
            var inBattle = Domain.InBattleDict;
            var guid = args.QueryString("guid"); var enemy = args.QueryString("enemy"); var battleTime = args.QueryInt("battleTime");
            var oldRank = args.QueryInt("oldRank"); var targetRank = args.QueryInt("targetRank");
            // Once the activity has closed, the lock is freed and the result is discarded.
            if (!IsOpening() || DateMgr.Game.Now >= EndTime)
            {
                ReleaseBattle(inBattle, guid, enemy, battleTime);
                return ResponseUtil.CommonError("Activity_Over");
            }
            // A bad request or an attacker stamp that does not match returns without releasing
            // anything, so it cannot free a lock it does not own.
            if (string.IsNullOrEmpty(enemy) || guid == enemy || !TacticalTrialRules.CanChallenge(oldRank, targetRank) || !inBattle.TryGetValue(guid, out var token) || token != battleTime)
                return ResponseUtil.CommonError("Battle_NotMatch");
            // An expired stamp or a mismatched enemy stamp frees whatever still matches. The
            // battle then counts as not matching.
            if (battleTime + 300 <= DateMgr.Game.Now || !inBattle.TryGetValue(enemy, out token) || token != battleTime)
            {
                ReleaseBattle(inBattle, guid, enemy, battleTime);
                return ResponseUtil.CommonError("Battle_NotMatch");
            }
            var won = args.QueryBoolean("win");
            // On a win, the attacker takes targetRank. The defender's place at oldRank goes to the
            // enemy player, or to a fresh robot seat if the enemy was a robot. For example,
            // attacker 40 beats the robot at seat 12: the board gets guid→12 and robot(40)→40, and
            // the old robot entry is deleted.
            if (won)
            {
                var version = args.QueryLong("version"); var robot = DestinyArenaConfig.IsDestinyArenaRobotGuid(enemy);
                var updated = new Dictionary<string, int> { { guid, targetRank } };
                // An unranked attacker (oldRank 0) moves nobody into a vacated seat. The enemy is
                // then deleted below, even if it is a player.
                if (oldRank > 0) updated.Add(robot ? DestinyArenaConfig.BuildDestinyArenaRobotGuid(oldRank) : enemy, oldRank);
                // The insert is conditional on the client-sent version. If it fails, nothing was
                // swapped and the result is treated as expired.
                var swapped = await Api.Rank.TryInsertAsync(ActivityRankPeriod, ID, updated, version);
                if (!swapped || timer != m_Timer) { ReleaseBattle(inBattle, guid, enemy, battleTime); return ResponseUtil.CommonError("Data_Expired"); }
                if (robot || oldRank == 0) { await Api.Rank.DeleteAsync(ActivityRankPeriod, ID, enemy, version); if (timer != m_Timer) { ReleaseBattle(inBattle, guid, enemy, battleTime); return ResponseUtil.CommonError("Data_Expired"); } }
                // Registers the robot that now holds the attacker's old seat, at the activity's
                // robot level.
                if (robot && oldRank > 0) Domain.Members.AddMember(DestinyArenaConfig.BuildDestinyArenaRobotGuid(oldRank)).RobotId = TacticalTrialConfig.GetActivity(ID).RobotLevel;
            }
            // A loss keeps oldRank. BestRank only moves to a positive rank lower than the current
            // best, and 0 means no best is recorded yet.
            var rank = won ? targetRank : oldRank; var member = Domain.Members.AddMember(guid);
            if (rank > 0 && (member.BestRank == 0 || rank < member.BestRank)) member.BestRank = rank;
            // When a real player's rank changed, their RankChangeTime is stamped and they are
            // notified.
            if (rank != oldRank && !DestinyArenaConfig.IsDestinyArenaRobotGuid(enemy))
            {
                var enemyMember = Domain.Members.AddMember(enemy); enemyMember.RankChangeTime = DateMgr.Game.Now;
                Api.Player.Push(enemy, "TacticalTrialRankChanged", new DData("id", ID, "version", Domain.Profile.Version, "time", enemyMember.RankChangeTime));
            }
            ReleaseBattle(inBattle, guid, enemy, battleTime);
            // On a win, enemyRank is the attacker's old seat, which is 0 when the attacker was
            // unranked.
            return new DData("iswin", won, "rank", rank, "best", member.BestRank, "version", Domain.Profile.Version, "rankChangeTime", member.RankChangeTime, "oldRank", oldRank, "enemyOldRank", targetRank, "enemyRank", won ? oldRank : targetRank);
        }

        /// <summary>
        /// Only the attacker's stamp is checked here. ReleaseBattle then frees both sides, but only
        /// where their stamps match.
        /// </summary>
        public async ETTask<DData> CMD_G2CS_TACTICAL_TRIAL_CANCEL(DData args)
        {
            var r = CheckRequest(args, true); if (r != null) return r;
            var inBattle = Domain.InBattleDict;
            var guid = args.QueryString("guid"); var enemy = args.QueryString("enemy"); var token = args.QueryInt("battleTime");
            if (string.IsNullOrEmpty(enemy) || !inBattle.TryGetValue(guid, out var t) || t != token) return ResponseUtil.CommonError("Battle_NotMatch");
            ReleaseBattle(inBattle, guid, enemy, token); return ResponseUtil.Success;
        }

        /// <summary>
        /// A profile from a different StartTime is cleared first, while Version 0 means a fresh
        /// domain that needs no clearing. The new timer resumes from the stored Version and State.
        /// </summary>
        protected override void StartTimer()
        {
            if (m_DebugResetting) return;
            var profile = Domain.Profile;
            if (profile.Version > 0 && profile.Version != StartTime) ((ETModel.DDomain)Domain).Clear();
            m_Timer?.Dispose();
            m_Timer = ThemeTacticalTrialTimerConfig.CreateTimer(StartTime, EndTime);
            m_Timer.SetHandler(OnTimer).Start(profile.Version, profile.State);
        }

        /// <summary>
        /// The timer is disposed before base teardown, so no tick can reach a disposed domain.
        /// </summary>
        protected override void OnDispose()
        {
            m_Timer?.Dispose(); m_Timer = null; base.OnDispose();
        }

        /// <summary>
        /// Drops the old timer before base reset, then rebuilds it through StartTimer.
        /// </summary>
        public override void Reset()
        {
            m_Timer?.Dispose(); m_Timer = null;
            base.Reset();
            StartTimer();
        }

        /// <summary>
        /// Ticks are ignored during a reset. The counter lets ResetDataAsync see that a tick is
        /// still running.
        /// </summary>
        async ETTask OnTimer(ChainTimer timer)
        {
            if (m_DebugResetting) return;
            m_TimerRunning++;
            try { await ProcessTimer(timer); }
            finally { m_TimerRunning--; }
        }

        /// <summary>
        /// Does nothing for a stale timer, for state 0, or for a state already recorded under this
        /// StartTime. Initialization runs when the profile belongs to another version or was never
        /// advanced. If InitializeAsync returns null, the state is left unrecorded so a later tick
        /// retries it.
        /// </summary>
        async ETTask ProcessTimer(ChainTimer timer)
        {
            if (timer != m_Timer || timer.State == 0 || Domain.Profile.Version == StartTime && Domain.Profile.State == timer.State) return;
            var state = timer.State;
            var profile = Domain.Profile; IRankEntry[] entries = null;
            // InitializeAsync sets profile.Version to StartTime before its first await.
            if (profile.Version != StartTime || profile.State == 0) { entries = await InitializeAsync(); if (timer != m_Timer) return; if (entries == null) return; }
            await BalanceAsync(entries); if (timer != m_Timer) return;
            // After the end time, all battle locks are dropped together.
            if (DateMgr.Game.Now >= EndTime) Domain.InBattleDict.Clear();
            profile.State = state;
        }

        /// <summary>
        /// Requires the matching activity id and a non-empty guid before resetting the given
        /// version.
        /// </summary>
        public async ETTask<DData> DebugResetAsync(DData args)
        {
            if (args.QueryInt("id") != ID || string.IsNullOrEmpty(args.QueryString("guid")))
                return ResponseUtil.CommonError("Activity_Over");
            return await ResetDataAsync(args.QueryLong("version"));
        }

        /// <summary>
        /// Wipes and rebuilds the activity for the current StartTime, verifying each step. It saves
        /// the domain, drops the board, deletes the stored records, re-seeds the robots, runs
        /// balancing, saves again and reads everything back before restarting the timer. Any failed
        /// check returns an error.
        /// </summary>
        public async ETTask<DData> ResetDataAsync(long version)
        {
            if (version != StartTime || !IsWorking || !IsOpening() || TacticalTrialConfig.GetActivity(ID) == null)
                return ResponseUtil.CommonError("Activity_Over");
            if (m_DebugResetting || m_TimerRunning > 0 || m_ResultRunning > 0 || Domain.IsSaving)
                return ResponseUtil.CommonError("争锋正在结算或保存，请稍后重置");
            // Any lock still inside its 300 window blocks the reset.
            foreach (var endTime in Domain.InBattleDict.Values)
                if (endTime + 300L > DateMgr.Game.Now)
                    return ResponseUtil.CommonError("争锋仍有战斗进行中，请结束后重置");
            // The flag is set and the timer disposed before the first await, so ticks and new
            // requests are refused from here on.
            m_DebugResetting = true;
            m_Timer?.Dispose();
            m_Timer = null;
            ChainTimer resetTimer = null;
            var completed = false;
            try
            {
                if (!await GameplaySystem.SaveAsync(Domain)) return ResponseUtil.CommonError("公共域仍在保存，请稍后重置");
                // The drop is followed by a one-seat query, so a board that still has entries
                // stops the reset.
                await Api.Rank.DropAsync(ActivityRankPeriod, ID, version);
                var queryRange = await Api.Rank.QueryRangeAsync(ActivityRankPeriod, ID, 1, 1, version);
                if (queryRange != null && queryRange.Any())
                    return ResponseUtil.CommonError("Data_Error");
                // StartTime and the open state can change across the awaits, so they are checked
                // again.
                if (StartTime != version || !IsOpening()) return ResponseUtil.CommonError("Data_Expired");
                if (Domain.IsSaving) return ResponseUtil.CommonError("公共榜已清理，域仍在保存，请稍后重新执行重置");
                var removedP1 = await Domain.Redis.RemoveKeyAsync(Domain.GenerateKey("p1"));
                var removedP2 = await Domain.Redis.RemoveKeyAsync(Domain.GenerateKey("p2"));
                // Reloading confirms both removed records are gone before the in-memory domain is
                // cleared.
                var removed = await Domain.LoadAsync(); var p1 = removed.QueryData("p1"); var p2 = removed.QueryData("p2");
                if (p1 != null && p1.Count > 0 || p2 != null && p2.Count > 0) return ResponseUtil.CommonError("Data_Error");
                if (StartTime != version || !IsOpening()) return ResponseUtil.CommonError("Data_Expired");
                ((ETModel.DDomain)Domain).Clear();
                // This timer is never started. It only acts as the generation token that
                // InitializeAsync and BalanceAsync compare against.
                resetTimer = ThemeTacticalTrialTimerConfig.CreateTimer(StartTime, EndTime);
                m_Timer = resetTimer;
                var entries = await InitializeAsync();
                if (entries == null || resetTimer != m_Timer || StartTime != version) return ResponseUtil.CommonError("Data_Expired");
                await BalanceAsync(entries); if (resetTimer != m_Timer || StartTime != version || !IsOpening()) return ResponseUtil.CommonError("Data_Expired");
                // The state is derived from the time elapsed since StartTime, so the restarted
                // timer does not replay earlier states.
                Domain.Profile.State = resetTimer.FindState((int)(DateMgr.Game.Now - StartTime));
                var rankedRobots = await Api.Rank.QueryRangeAsync(ActivityRankPeriod, ID, 1, 250, version);
                // The rebuilt board must hold exactly 250 entries, and seat i+1 must belong to the
                // robot guid for i+1.
                var rows = rankedRobots == null ? null : rankedRobots.ToArray(); if (rows == null || rows.Length != 250) return ResponseUtil.CommonError("Data_Error");
                for (int i = 0; i < rows.Length; i++)
                    if (rows[i].Score != i + 1 || rows[i].Guid != DestinyArenaConfig.BuildDestinyArenaRobotGuid(i + 1)) return ResponseUtil.CommonError("Data_Error");
                if (!await GameplaySystem.SaveAsync(Domain)) return ResponseUtil.CommonError("公共域保存未完成，请重新执行重置");
                var reloaded = await Domain.LoadAsync();
                var marker = reloaded.QueryData("p1"); var robots = reloaded.QueryData("p2");
                // The saved profile record must echo this version, the current State and
                // DailyBalanceTime, and its p4 flag must be false. There must also be exactly 250
                // member records.
                if (marker == null || marker.QueryLong("p1") != version || marker.QueryInt("p2") != Domain.Profile.State || marker.QueryLong("p3") != Domain.Profile.DailyBalanceTime || marker.QueryBoolean("p4")
                    || robots == null || robots.Keys.Count() != 250) return ResponseUtil.CommonError("公共域回读不一致，请重新执行重置");
                for (int i = 1; i <= 250; i++)
                {
                    var robot = robots.QueryData(DestinyArenaConfig.BuildDestinyArenaRobotGuid(i));
                    // Each robot record must hold only the p3 entry, and it must equal the
                    // activity's RobotLevel.
                    if (robot == null || robot.QueryInt("p3") != TacticalTrialConfig.GetActivity(ID).RobotLevel || robot.Keys.Any(key => key != "p3"))
                        return ResponseUtil.CommonError("公共成员回读不一致，请重新执行重置");
                }
                if (resetTimer != m_Timer || StartTime != version || !IsOpening()) return ResponseUtil.CommonError("Data_Expired");
                // The flag is cleared first because StartTimer returns early while it is set.
                m_DebugResetting = false;
                StartTimer(); completed = true; return new DData("id", ID, "version", version);
            }
            finally
            {
                // On failure, a reset timer that is still current is disposed. If StartTime is
                // unchanged, no timer is restarted, and CheckRequest keeps answering Data_Expired
                // until StartTimer or Reset runs.
                if (!completed && resetTimer == m_Timer)
                {
                    m_Timer?.Dispose(); m_Timer = null;
                }
                m_DebugResetting = false;
                if (!completed && StartTime != version) StartTimer();
            }
        }

        /// <summary>
        /// Checks run in this order: reset in progress, timer present, profile initialized for
        /// StartTime, activity window, then caller guid. Robot guids can never act as callers.
        /// </summary>
        DData CheckRequest(DData args, bool completing = false)
        {
            if (m_DebugResetting) return ResponseUtil.CommonError("Data_Expired");
            var timer = m_Timer; if (timer == null) return ResponseUtil.CommonError("Data_Expired");
            var profile = Domain.Profile; if (profile.Version != StartTime || profile.State == 0) return ResponseUtil.CommonError("NotOpen");
            // A completing request whose version equals the profile's skips the working and
            // opening checks, so results and cancels can still arrive near the close.
            if (!completing || args.QueryLong("version") != profile.Version)
                if (!IsWorking || args.QueryLong("version") != StartTime || !IsOpening()) return ResponseUtil.CommonError("Activity_Over");
            var guid = args.QueryString("guid"); if (string.IsNullOrEmpty(guid) || DestinyArenaConfig.IsDestinyArenaRobotGuid(guid)) return ResponseUtil.CommonError("Data_Error");
            return null;
        }

        /// <summary>
        /// Records StartTime as the profile version, then fills every seat from 1 to 250 that is
        /// free, unless that seat's robot is already on the board elsewhere. For example, with a
        /// player at seat 3 and robot(5) at seat 7, seats 3, 5 and 7 are all skipped. It returns
        /// the board as it stood before the insert, or null on a restart or a failed insert.
        /// </summary>
        async ETTask<IRankEntry[]> InitializeAsync()
        {
            var timer = m_Timer; var profile = Domain.Profile; var activity = TacticalTrialConfig.GetActivity(ID); profile.Version = StartTime;
            var queryRange = await Api.Rank.QueryRangeAsync(ActivityRankPeriod, ID, 1, 250, StartTime);
            var entries = queryRange == null ? Array.Empty<IRankEntry>() : queryRange.ToArray();
            if (timer != m_Timer) return null; var ranks = new HashSet<int>(); var guids = new HashSet<string>();
            foreach (var entry in entries) { ranks.Add((int)entry.Score); guids.Add(entry.Guid); }
            var robots = new Dictionary<string, int>();
            for (int rank = 1; rank <= 250; rank++)
            {
                var guid = DestinyArenaConfig.BuildDestinyArenaRobotGuid(rank);
                if (!ranks.Contains(rank) && !guids.Contains(guid)) { robots.Add(guid, rank); Domain.Members.AddMember(guid).RobotId = activity.RobotLevel; }
            }
            var needToInitialize = robots.Count > 0;
            // Robot members are added before the insert. If it fails, null leaves the profile
            // state unadvanced.
            if (needToInitialize && !await Api.Rank.TryInsertAsync(ActivityRankPeriod, ID, robots, StartTime))
            {
                Log.Error("英雄争锋空席初始化失败，保留未完成状态等待后续活动节点"); return null;
            }
            return entries;
        }

        /// <summary>
        /// Yields members that are not robots, in key order, skipping null lookups.
        /// </summary>
        IEnumerable<ZoneTacticalTrialMember> Members()
        {
            foreach (var guid in Domain.Members.GetReadOnlyData().Keys)
            {
                var member = Domain.Members.GetMember(guid); if (member != null && !member.IsRobot) yield return member;
            }
        }

        /// <summary>
        /// Pays every daily balance that is due, then the final balance once EndTime passes.
        /// IsFinalBalanced makes it a one-time run. Every day in a catch-up uses the same board
        /// snapshot.
        /// </summary>
        async ETTask BalanceAsync(IRankEntry[] entries = null)
        {
            var timer = m_Timer; var profile = Domain.Profile; var activity = TacticalTrialConfig.GetActivity(ID); if (activity == null || profile.IsFinalBalanced) return;
            var now = DateMgr.Game.Now; var endTime = EndTime;
            var a = DateMgr.Game.GetDayStartTime(profile.Version);
            var balanceDays = TacticalTrialRules.GetDailyBalanceTimes(a, endTime, profile.DailyBalanceTime, now);
            // When no day is due and the activity has not ended, it returns before any board
            // query.
            if (balanceDays.Length == 0 && now < endTime) return;
            if (entries == null)
            {
                var queryRange = await Api.Rank.QueryRangeAsync(ActivityRankPeriod, ID, 1, 250, profile.Version);
                entries = queryRange == null ? Array.Empty<IRankEntry>() : queryRange.ToArray();
                if (timer != m_Timer) return;
            }
            foreach (var day in balanceDays)
            {
                // For day D, unclaimed daily rewards keyed before D are mailed first, so an
                // unclaimed earlier day is mailed when the next one is recorded.
                foreach (var member in Members()) MailExpiredDaily(member, day);
                foreach (var entry in entries)
                {
                    var member = Domain.Members.GetMember(entry.Guid); if (member == null || member.IsRobot) continue;
                    var reward = GetRankReward(activity, "daily", (int)entry.Score); if (reward == null) continue;
                    var bonuses = member.DailyBonuses ?? new DData();
                    // An existing entry for the day is never overwritten, so a rerun of the same
                    // day adds nothing.
                    if (!bonuses.ContainsKey(day.ToString()))
                    {
                        bonuses.Set(day.ToString(), new DData("rank", (int)entry.Score, "items", reward.Items, "amounts", reward.Amounts, "state", 0)); member.DailyBonuses = bonuses;
                        // Only today's reward triggers a push, and only before the end. Backfilled
                        // days are recorded silently.
                        if (day == DateMgr.Game.GetDayStartTime() && now < endTime)
                            Api.Player.Push(member.Guid, "TacticalTrialDailyBonusReady", new DData("id", ID, "version", profile.Version, "day", day));
                    }
                }
                profile.DailyBalanceTime = day;
            }
            if (now < endTime) return;
            // At the end, every pending daily reward dated before EndTime is mailed.
            foreach (var member in Members()) MailExpiredDaily(member, endTime);
            foreach (var entry in entries)
            {
                var member = Domain.Members.GetMember(entry.Guid);
                if (member == null || member.IsRobot || member.IsFinalBonusSent) continue;
                var reward = GetRankReward(activity, "final", (int)entry.Score); if (reward == null) continue;
                var bonuses = TacticalTrialConfig.BuildBonuses(reward.Items, reward.Amounts);
                // The flag is set before posting, so a later rerun sends no second final mail.
                member.IsFinalBonusSent = true;
                MailComponentSystem.Post(Mail.Personal.Create(GetRankMailTitle(), GetRankMailContent(new RankRecord { Guid = entry.Guid, Rank = (int)entry.Score }))
                    .SetAttach(bonuses, Name).SetSendTime(endTime), entry.Guid);
            }
            profile.IsFinalBalanced = true;
        }

        /// <summary>
        /// Returns the first non-development reward row for the activity's group and kind whose
        /// inclusive range holds the rank. For example, rank 5 matches a row with MinRank 4 and
        /// MaxRank 10. It returns null when no row matches.
        /// </summary>
        TacticalTrialRewardConfig GetRankReward(TacticalTrialActivityConfig activity, string kind, int rank)
        {
            foreach (var reward in TacticalTrialRewardConfigCategory.Instance.Values)
                if (!reward.DevelopmentOnly && reward.Group == activity.Group && reward.Kind == kind && rank >= reward.MinRank && rank <= reward.MaxRank) return reward;
            return null;
        }

        /// <summary>
        /// Mails each unclaimed reward whose day key parses and is earlier than before, and marks
        /// it Expired. Keys are snapshotted to an array because the loop writes back into the same
        /// record.
        /// </summary>
        void MailExpiredDaily(ZoneTacticalTrialMember member, long before)
        {
            var bonuses = member.DailyBonuses; if (bonuses == null) return;
            var changed = false;
            foreach (var key in bonuses.Keys.ToArray())
            {
                if (!long.TryParse(key, out var day) || day >= before) continue;
                var bonus = bonuses.QueryData(key); if (bonus == null || bonus.QueryInt("state") != 0) continue;
                var attach = TacticalTrialConfig.BuildBonuses(bonus.QueryIntArray("items", false), bonus.QueryIntArray("amounts", false));
                bonus.SetInt("state", (int)BonusState.Expired); bonuses.Set(key, bonus); changed = true;
                MailComponentSystem.Post(Mail.Personal.Create(Mail.Localize("Mail_ActivityTitleD", Name), MailContent)
                    .SetAttach(attach, Name).SetSendTime(before), member.Guid);
            }
            if (changed) member.DailyBonuses = bonuses;
        }

        /// <summary>
        /// Makes sure a member record exists, then reads the board. It returns -1 after a restart,
        /// 0 when the guid is unranked, and otherwise the seat, raising BestRank if needed.
        /// </summary>
        async ETTask<int> GetMemberRankAsync(string guid)
        {
            var timer = m_Timer; var member = Domain.Members.AddMember(guid);
            var entry = await Api.Rank.QueryAsync(ActivityRankPeriod, ID, guid, Domain.Profile.Version, false);
            if (timer != m_Timer) return -1; var rank = entry == null ? 0 : (int)entry.Score;
            if (rank > 0 && (member.BestRank == 0 || rank < member.BestRank)) member.BestRank = rank; return rank;
        }

        /// <summary>
        /// Lists the chosen seats, then every seat from 1 to 10 not already chosen. For example,
        /// ranks [15,20,1] produce 15, 20, 1, 2, …, 10. Each defense is loaded once per guid.
        /// </summary>
        async ETTask<DData> ReadOpponentsAsync(string guid, int rank, int[] ranks, string[] expected = null)
        {
            var timer = m_Timer; var opponents = new List<RankMember>(); var teams = new DData();
            var displayRanks = ranks.Concat(Enumerable.Range(1, FixedOpponentRankCount).Except(ranks)).ToArray();
            for (int i = 0; i < displayRanks.Length; i++)
            {
                var seat = displayRanks[i];
                var e = await Api.Rank.QueryAsync(ActivityRankPeriod, ID, seat, StartTime, true);
                if (timer != m_Timer) return ResponseUtil.CommonError("Data_Expired");
                // A seat whose stored score differs from the requested seat is treated as stale.
                // LIST requests get the "invalid" flag instead of an error.
                if (e != null && e.Score != seat) return expected == null ? ResponseUtil.CommonError("Data_Expired") : new DData("invalid", true);
                // For LIST, the first expected.Length seats must still hold the guids the client
                // saw. Seats 1 to 10 are accepted for any rank; higher seats must pass
                // CanChallenge.
                if (expected != null && i < expected.Length && (e == null || e.Guid != expected[i] || seat < 1 || seat > FixedOpponentRankCount && !TacticalTrialRules.CanChallenge(rank, seat)))
                    return new DData("invalid", true);
                if (e is RankMember entry)
                {
                    // The caller's own entry is listed without a team, unless they hold rank 1.
                    if (entry.Guid != guid || rank == 1)
                    {
                        if (!teams.ContainsKey(entry.Guid))
                        {
                            var team = await ReadDefenseAsync(entry.Guid);
                            if (timer != m_Timer) return ResponseUtil.CommonError("Data_Expired");
                            if (team?.QueryData("team") == null) return ResponseUtil.CommonError("Data_Error");
                            teams.Set(entry.Guid, team);
                        }
                    }
                    opponents.Add(entry);
                }
            }
            return new DData("list", opponents, "teams", teams, "rank", rank, "best", Domain.Members.GetMember(guid).BestRank, "time", DateMgr.Game.Now, "version", Domain.Profile.Version, "rankChangeTime", Domain.Members.GetMember(guid).RankChangeTime);
        }

        public async ETTask<DData> CMD_G2CS_TACTICAL_TRIAL_INFO(DData args)
        {
            var r = CheckRequest(args); if (r != null) return r;
            var guid = args.QueryString("guid");
            // The rank lookup also creates the member record, so GetMember below is not null.
            var rank = await GetMemberRankAsync(guid); if (rank < 0) return ResponseUtil.CommonError("Data_Expired");
            var member = Domain.Members.GetMember(guid);
            return new DData("rank", rank, "best", member.BestRank, "daily", member.DailyBonuses, "dailyBalanceTime", Domain.Profile.DailyBalanceTime, "version", Domain.Profile.Version, "rankChangeTime", member.RankChangeTime);
        }

        public async ETTask<DData> CMD_G2CS_TACTICAL_TRIAL_MATCH(DData args)
        {
            var r = CheckRequest(args); if (r != null) return r;
            var guid = args.QueryString("guid");
            var rank = await GetMemberRankAsync(guid); if (rank < 0) return ResponseUtil.CommonError("Data_Expired");
            // Each of the four draws has a bound one smaller than the last, never below 1. For
            // example, a range of 20 to 30 gives bounds 10, 9, 8 and 7. SelectOpponentRanks maps
            // the draws to seats.
            var random = new int[4];
            TacticalTrialRules.GetOpponentRange(rank, out var start, out var end);
            for (int i = 0; i < random.Length; i++) random[i] = RandomX.I.Next(Math.Max(1, end - start - i));
            return await ReadOpponentsAsync(guid, rank, TacticalTrialRules.SelectOpponentRanks(rank, random));
        }

        public async ETTask<DData> CMD_G2CS_TACTICAL_TRIAL_LIST(DData args)
        {
            var r = CheckRequest(args); if (r != null) return r;
            var guid = args.QueryString("guid");
            var rank = await GetMemberRankAsync(guid); if (rank < 0) return ResponseUtil.CommonError("Data_Expired");
            var ranks = args.QueryIntArray("ranks", false); var guids = args.QueryStringArray("guids", false);
            // Missing or mismatched arrays yield the "invalid" flag rather than an error, just as
            // failed checks in ReadOpponentsAsync do.
            if (ranks == null || guids == null || guids.Length != ranks.Length) return new DData("invalid", true);
            return await ReadOpponentsAsync(guid, rank, ranks, guids);
        }

        public async ETTask<DData> CMD_G2CS_TACTICAL_TRIAL_DAILY(DData args)
        {
            var r = CheckRequest(args); if (r != null) return r;
            var guid = args.QueryString("guid"); var member = Domain.Members.AddMember(guid);
            var day = args.QueryLong("day"); var all = member.DailyBonuses; var bonus = all?.QueryData(day.ToString());
            // Only today's unclaimed reward can be taken. Earlier ones are left to
            // MailExpiredDaily.
            if (bonus == null || bonus.QueryInt("state") != 0 || day != DateMgr.Game.GetDayStartTime()) return ResponseUtil.CommonError("Activity_Bonused");
            // The reply is created from the record before its state is set to Received.
            var reward = new DData(bonus); bonus.SetInt("state", (int)BonusState.Received); all.Set(day.ToString(), bonus); member.DailyBonuses = all;
            return reward;
        }
    }
}
