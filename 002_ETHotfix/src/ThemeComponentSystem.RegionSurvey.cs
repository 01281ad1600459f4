/*
 * Serves client commands for three theme activities: a rally single-match ranking, a region survey
 * and a tactical trial. The rally methods look up a Theme_RallySingleMatch handler by theme id and
 * wrap what it returns in a DData reply. Each region survey command resolves an open survey, calls
 * EnsureRegionSurvey, matches the requested task by region and instance id, and then changes that
 * task and saves it. Every successful survey command ends in SurveyCommandSuccess, which logs the
 * command code. Each tactical trial command first passes TacticalTrialCheckRequest and then
 * forwards to a zone service, keyed by the trial's StartTime and a numeric message id. Zone
 * replies are merged into local trial state, such as the opponent list, the best rank and the
 * daily claim day.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ETHotfix
{
    public static partial class ThemeComponentSystem
    {
        /// <summary>
        /// A null list from GetTopListAsync is reported as Activity_NoOpen. Any other list,
        /// including an empty one, is returned under the key "list".
        /// </summary>
        public static async ETModel.ETTask<ETModel.DData> GetRallyMatchRoles(
            this ETModel.ThemeComponent self, int themeId)
        {
            var theme = self.GetHandler<Theme_RallySingleMatch>(themeId);
            var list = await theme.GetTopListAsync();
            if (list == null)
                return ETModel.ResponseUtil.CommonError("Activity_NoOpen");
            return new ETModel.DData("list", list);
        }
        /// <summary>
        /// Returns the handler's team reply for the given rank unchanged. No open check is made
        /// here.
        /// </summary>
        public static async ETModel.ETTask<ETModel.DData> RallyMatchRoleTeam(
            this ETModel.ThemeComponent self, int themeId, int rank)
        {
            var theme = self.GetHandler<Theme_RallySingleMatch>(themeId);
            return await theme.GetTeamAsync(rank);
        }
        /// <summary>
        /// Both player ids arrive as longs and are turned into UID strings before DefeatOpponent
        /// sees them. DefeatOpponent reports failure as an error key string and success as null.
        /// </summary>
        public static async ETModel.ETTask<ETModel.DData> RallyMatchReplacePlayer(
            this ETModel.ThemeComponent self, ETModel.DData args)
        {
            string guid = ETModel.RadixHelper.UID(args.QueryLong("guid"));
            int rank = args.QueryInt("rank");
            string opponent = ETModel.RadixHelper.UID(args.QueryLong("opponent"));
            var theme = self.GetHandler<Theme_RallySingleMatch>(args.QueryInt("id"));
            var re = theme.DefeatOpponent(guid, rank, opponent);
            if (re != null) return ETModel.ResponseUtil.CommonError(re);
            // Names are looked up only after the defeat has been accepted, so a rejected request
            // makes no lookups and no broadcast. The horn payload order is rank, player name,
            // enemy name.
            var playerName = await Api.Figure.GetNameAsync(guid);
            var enemyName = await Api.Figure.GetNameAsync(opponent);
            Api.Horn.SendDist(HornType.RallyMatchReplace, new object[] { rank, playerName, enemyName });
            return await ETModel.ResponseUtil.SuccessTask();
        }
        /// <summary>
        /// Returns the rank that QueryRankAsync reports for the given guid, under the key "rank".
        /// </summary>
        public static async ETModel.ETTask<ETModel.DData> GetRallyMatchPlayerRank(
            this ETModel.ThemeComponent self, int themeId, string guid)
        {
            var theme = self.GetHandler<Theme_RallySingleMatch>(themeId);
            int rank = await theme.QueryRankAsync(guid);
            return new ETModel.DData("rank", rank);
        }
        public static async ETModel.ETTask<ETModel.DData> GetRallyMatchModel(
            this ETModel.ThemeComponent self, int themeId)
        {
            var theme = self.GetHandler<Theme_RallySingleMatch>(themeId);
            var model = await theme.GetTopModelAsync();
            return new ETModel.DData("role", model);
        }
        /// <summary>
        /// Returns null when the survey is missing, not opening, or marked SurveyClosed. Every
        /// caller turns that null into Activity_Over.
        /// </summary>
        private static ETModel.ThemeRegionSurvey GetOpenRegionSurvey(ETModel.Role role, ETModel.DData args)
        {
            var survey = role.GetTheme<ETModel.ThemeRegionSurvey>(args.QueryInt("id"));
            if (survey == null || !survey.IsOpening() || survey.SurveyClosed) return null;
            return survey;
        }
        /// <summary>
        /// The region and the instance id must both match. If a region's task has been replaced,
        /// for example by a refresh that issues a new instance id, a request naming the old
        /// instance gets null.
        /// </summary>
        private static ETModel.RegionSurveyTaskData GetRequestedSurveyTask(
            ETModel.ThemeRegionSurvey survey, ETModel.DData args)
        {
            var task = survey.GetSurveyTask(args.QueryInt("region"));
            return task != null && task.InstanceId == args.QueryLong("instance") ? task : null;
        }
        /// <summary>
        /// Only ensures the survey data exists. The reply follows EnsureRegionSurvey's boolean.
        /// </summary>
        public static async ETModel.ETTask<ETModel.DData> CMD_THEME_REGION_SURVEY_SYNC(
            this ETModel.ThemeComponent self, ETModel.Role role, ETModel.DData args)
        {
            var survey = GetOpenRegionSurvey(role, args);
            if (survey == null) return ETModel.ResponseUtil.CommonError("Activity_Over");
            return survey.EnsureRegionSurvey() ? ETModel.ResponseUtil.Success
                : ETModel.ResponseUtil.CommonError("Data_Error");
        }
        /// <summary>
        /// Replaces a Ready task with a newly generated one for a per-day price. The cost is
        /// checked first and charged only after the replacement has been committed.
        /// </summary>
        public static async ETModel.ETTask<ETModel.DData> CMD_THEME_REGION_SURVEY_REFRESH(
            this ETModel.ThemeComponent self, ETModel.Role role, ETModel.DData args)
        {
            var survey = GetOpenRegionSurvey(role, args);
            if (survey == null) return ETModel.ResponseUtil.CommonError("Activity_Over");
            if (!survey.EnsureRegionSurvey()) return ETModel.ResponseUtil.CommonError("Data_Error");
            var task = GetRequestedSurveyTask(survey, args);
            if (task == null || task.StoredState != ETModel.RegionSurveyTaskState.Ready)
                return ETModel.ResponseUtil.CommonError("Data_Error");

            // A negative price from GetRegionSurveyRefreshPrice means no valid price for this day
            // and is refused.
            int day = ThemeExtension.GetRegionSurveyDay();
            int price = survey.GetRegionSurveyRefreshPrice(day);
            if (price < 0) return ETModel.ResponseUtil.CommonError("Data_Error");
            // The "price" argument is optional. When it is sent it must equal the server price, so
            // a client showing an outdated price is refused instead of being charged a different
            // amount.
            if (args.ContainsKey("price") && args.QueryInt("price") != price)
                return ETModel.ResponseUtil.CommonError("Data_Error");
            // CheckCost only checks the balance. The charge itself happens after the commit below.
            if (!role.CheckCost(1002, price)) return ETModel.ResponseUtil.CommonError("NotEnough_Diamond");

            var refresh = survey.GetSurveyRefresh(day);
            // The refresh entry must exist and the next instance id must be positive before
            // anything is generated.
            long instanceId = survey.GetNextSurveyInstanceId();
            if (refresh == null || instanceId <= 0) return ETModel.ResponseUtil.CommonError("Data_Error");
            // The new task keeps the old task's region and star and takes its day from the refresh
            // entry.
            var next = survey.GenerateSurveyTask(task.RegionId, instanceId, refresh.Day, task.Star);
            // The commit receives the instance id being replaced, the day, the price and the
            // configured refresh price table. A false result aborts the command before any charge.
            if (next == null || !survey.CommitSurveyRefresh(
                next, task.InstanceId, day, price, 3, CommonConfig.RegionSurveyRefreshPrices))
                return ETModel.ResponseUtil.CommonError("Data_Error");
            // Because charging comes after a successful commit, a failed commit costs nothing. A
            // price of 0 skips the charge.
            if (price > 0) role.CostItem(1002, price, survey.GetConfig().Name, true);
            return SurveyCommandSuccess(role, survey, 8760, task);
        }
        /// <summary>
        /// Starts a Ready task with the chosen heroes and an optional shape. PreviewRegionSurvey
        /// must produce a snapshot first, and a null snapshot is refused.
        /// </summary>
        public static async ETModel.ETTask<ETModel.DData> CMD_THEME_REGION_SURVEY_START(
            this ETModel.ThemeComponent self, ETModel.Role role, ETModel.DData args)
        {
            var survey = GetOpenRegionSurvey(role, args);
            if (survey == null) return ETModel.ResponseUtil.CommonError("Activity_Over");
            if (!survey.EnsureRegionSurvey()) return ETModel.ResponseUtil.CommonError("Data_Error");
            var task = GetRequestedSurveyTask(survey, args);
            if (task == null || task.StoredState != ETModel.RegionSurveyTaskState.Ready)
                return ETModel.ResponseUtil.CommonError("Data_Error");

            long[] guids = args.QueryLongArray("heroes", false);
            int shape = args.QueryInt("shape", 0);
            var snapshot = ThemeExtension.PreviewRegionSurvey(role, survey, task, guids, shape, false);
            if (snapshot == null) return ETModel.ResponseUtil.CommonError("Data_Error");
            // These arrays run parallel to guids: entry i holds the unit id and quality of the
            // hero guids[i].
            int[] ids = new int[guids.Length];
            int[] quality = new int[guids.Length];
            for (int i = 0; i < guids.Length; i++)
            {
                var unit = role.GetUnit(guids[i]);
                ids[i] = unit.UnitId;
                quality[i] = unit.Quality;
            }
            // A shape of 0 means no shape, and its star is recorded as 0.
            int shapeStar = shape == 0 ? 0 : role.ShapeContainer.Get(shape).Star;
            // Start yields the started record, which is saved in place of the instance it came
            // from. A null from either step gives Data_Error.
            var started = task.Start(
                task.InstanceId, ETModel.DateMgr.Game.Now, guids, shape, snapshot,
                ids, quality, shapeStar);
            if (started == null || !survey.SaveSurveyTask(started, task.InstanceId))
                return ETModel.ResponseUtil.CommonError("Data_Error");
            return SurveyCommandSuccess(role, survey, 8761, task);
        }
        /// <summary>
        /// A task's state is computed against the current game time, so only a task that is
        /// Completed at this moment can be claimed.
        /// </summary>
        public static async ETModel.ETTask<ETModel.DData> CMD_THEME_REGION_SURVEY_CLAIM(
            this ETModel.ThemeComponent self, ETModel.Role role, ETModel.DData args)
        {
            var survey = GetOpenRegionSurvey(role, args);
            if (survey == null) return ETModel.ResponseUtil.CommonError("Activity_Over");
            if (!survey.EnsureRegionSurvey()) return ETModel.ResponseUtil.CommonError("Data_Error");
            var task = GetRequestedSurveyTask(survey, args);
            long now = ETModel.DateMgr.Game.Now;
            if (task == null || task.GetState(now) != ETModel.RegionSurveyTaskState.Completed)
                return ETModel.ResponseUtil.CommonError("Data_Error");
            if (!ClaimRegionSurveyRewards(
                    role, survey, new List<ETModel.RegionSurveyTaskData> { task }, now))
                return ETModel.ResponseUtil.CommonError("Data_Error");
            return SurveyCommandSuccess(role, survey, 8762, task);
        }
        /// <summary>
        /// Claims several tasks at once. The loop runs over the survey's own tasks, so a requested
        /// id that is not Completed is skipped, and a repeated id does not claim twice.
        /// </summary>
        public static async ETModel.ETTask<ETModel.DData> CMD_THEME_REGION_SURVEY_CLAIM_ALL(
            this ETModel.ThemeComponent self, ETModel.Role role, ETModel.DData args)
        {
            var survey = GetOpenRegionSurvey(role, args);
            if (survey == null) return ETModel.ResponseUtil.CommonError("Activity_Over");
            // The instances argument is a list of instance ids; a missing or empty one is refused
            // before the survey is touched.
            var requested = args.QueryLongList("instances");
            if (requested == null || requested.Count == 0)
                return ETModel.ResponseUtil.CommonError("Data_Error");
            if (!survey.EnsureRegionSurvey()) return ETModel.ResponseUtil.CommonError("Data_Error");
            long now = ETModel.DateMgr.Game.Now;
            var tasks = survey.GetSurveyTasks();
            if (tasks == null) return ETModel.ResponseUtil.CommonError("Data_Error");
            var claims = new List<ETModel.RegionSurveyTaskData>();
            foreach (var task in tasks)
                if (task.GetState(now) == ETModel.RegionSurveyTaskState.Completed
                    && requested.Contains(task.InstanceId))
                    claims.Add(task);
            // If none of the requested ids matches a completed task, the whole request fails.
            if (claims.Count == 0 || !ClaimRegionSurveyRewards(role, survey, claims, now))
                return ETModel.ResponseUtil.CommonError("Data_Error");
            // No single task applies here, so the log shows empty region and instance fields.
            return SurveyCommandSuccess(role, survey, 8763, null);
        }

        /// <summary>
        /// The payout is built before any task changes, then the matching tasks are marked claimed
        /// and saved. Bonuses are granted only after the save succeeds, so a failed save grants
        /// nothing.
        /// </summary>
        private static bool ClaimRegionSurveyRewards(
            ETModel.Role role, ETModel.ThemeRegionSurvey survey,
            List<ETModel.RegionSurveyTaskData> claims, long now)
        {
            // The payout is a flat array of pairs. For example, {a, 5, b, 2} leads to two
            // GiveBonus calls: (a, 5) and (b, 2).
            int[] payout = ThemeExtension.BuildRegionSurveyPayout(claims, now, false);
            if (payout == null) return false;
            var tasks = survey.GetSurveyTasks();
            if (tasks == null) return false;
            // Tasks are matched to claims by InstanceId. Tasks that are not being claimed stay as
            // they are in the array that gets saved.
            for (int i = 0; i < tasks.Length; i++)
            {
                bool claimed = false;
                foreach (var claim in claims)
                    if (claim.InstanceId == tasks[i].InstanceId) { claimed = true; break; }
                if (!claimed) continue;
                // MarkClaimed returns the replacement record. A null result aborts the claim
                // before anything is saved or granted.
                tasks[i] = tasks[i].MarkClaimed(tasks[i].InstanceId, now);
                if (tasks[i] == null) return false;
            }
            if (!survey.SaveSurveyTasks(tasks)) return false;
            // Entries are read two at a time: payout[i] is the first GiveBonus argument and
            // payout[i + 1] the second.
            for (int i = 0; i < payout.Length; i += 2)
                role.GiveBonus(payout[i], payout[i + 1], survey.GetConfig().Name, 0, 0L);
            // Runs the survey ensure step again after the claim. Its result is ignored, so the
            // claim still succeeds.
            survey.EnsureRegionSurvey();
            return true;
        }

        /// <summary>
        /// Writes an event log line with the role guid, survey id, command code and, when a task is
        /// given, its region and instance id. It then returns the shared Success reply.
        /// </summary>
        private static ETModel.DData SurveyCommandSuccess(
            ETModel.Role role, ETModel.ThemeRegionSurvey survey, ushort command,
            ETModel.RegionSurveyTaskData task)
        {
            ETModel.Log.Event(
                "区域调查",
                $"角色 {role.Guid} 活动 {survey.ID} 命令 {command} 区域 {task?.RegionId} 实例 {task?.InstanceId}");
            return ETModel.ResponseUtil.Success;
        }

        /// <summary>
        /// Checks that the requested (rank, enemy) pair appears in the opponent list stored by the
        /// match command. If it does not, DestinyArena_Rank_Change is returned; otherwise the
        /// target request goes to zone message 17306.
        /// </summary>
        public static async ETModel.ETTask<ETModel.DData> CMD_TACTICAL_TRIAL_TARGET(
            this ETModel.ThemeComponent self, ETModel.Role role, ETModel.DData args)
        {
            ETModel.TacticalTrial trial;
            ETModel.DData err = TacticalTrialCheckRequest(self, role, args, out trial, out _, out _);
            if (err != null) return err;
            if (!TacticalTrialHasOpponent(trial, args))
                return ETModel.ResponseUtil.CommonError("DestinyArena_Rank_Change");
            return await Api.Zone.SendZone(trial.StartTime, (ushort)17306,
                new ETModel.DData(
                    "id", trial.ID,
                    "version", trial.StartTime,
                    "guid", ETModel.RadixHelper.UID(role.Guid),
                    "rank", args.QueryInt("rank"),
                    "enemy", args.QueryString("enemy")));
        }

        /// <summary>
        /// Flow: validate the request and the attempt count, build the attack team, and have the
        /// zone create the battle. Then consume an attempt, store and verify the battle locally,
        /// and send the settlement back with the win flag.
        /// </summary>
        public static async ETModel.ETTask<ETModel.DData> CMD_TACTICAL_TRIAL_BATTLE(
            this ETModel.ThemeComponent self, ETModel.Role role, ETModel.DData args)
        {
            ETModel.TacticalTrial trial;
            ETModel.DData err = TacticalTrialCheckRequest(self, role, args, out trial, out var activity, out _);
            if (err != null) return err;
            if (!TacticalTrialHasOpponent(trial, args))
                return ETModel.ResponseUtil.CommonError("DestinyArena_Rank_Change");
            // Free and paid attempts together must be positive, and the team must pass
            // TacticalTrialCanBuildAttack.
            if (trial.FreeTimes + trial.PaidTimes <= 0 || !TacticalTrialCanBuildAttack(role, trial))
                return ETModel.ResponseUtil.CommonError("Data_Error");
            ETModel.DData team = TacticalTrialGrowth.BuildAttack(
                role, trial, activity, trial.GetInt("systemSlot", 0));
            var response = await Api.Zone.SendZone(trial.StartTime,
                (ushort)17307,
                new ETModel.DData(
                    "id", trial.ID, "version", trial.StartTime, "guid", ETModel.RadixHelper.UID(role.Guid),
                    "rank", args.QueryInt("rank"), "enemy", args.QueryString("enemy"),
                    "team", team, "hero", TacticalTrialConfig.GetBattleHero(trial),
                    "tactics", BattleHelper.GetTacticsLog(BattleHelper.GetTacticsList(role.Player.Profile)),
                    "token", ETModel.IdGenerater.GenerateId()));
            // A failed zone reply is returned to the client unchanged.
            if (!ETModel.ErrType.IsSuccess(response)) return response;
            ETModel.DData snapshot = response.QueryData("battle");
            ETModel.DData settlement = response.QueryData("settlement");
            // The zone reply must carry both the battle snapshot and the settlement, or nothing
            // further is done.
            if (snapshot == null || settlement == null) return ETModel.ResponseUtil.CommonError("Data_Error");

            // The handler is taken from the singleton ThemeComponent rather than self. RefreshRole
            // runs before attempts are consumed.
            var themeHandler = ETModel.SingleComponent<ETModel.ThemeComponent>.Instance
                .GetHandler<Theme_TacticalTrial>(trial.ID);
            themeHandler.RefreshRole(role, trial);
            // If no attempt can be consumed, the settlement is sent to zone message 17309 before
            // returning. The same message is used when verification fails below.
            if (!TacticalTrialRules.ConsumeTimes(trial))
            {
                await Api.Zone.SendZone(trial.StartTime, (ushort)17309, settlement);
                return ETModel.ResponseUtil.CommonError("Data_Error");
            }
            // The battle is stored so QueryBattle can verify it. It is removed again on both the
            // failure path and the success path.
            TacticalTrialStoreArenaBattle(role.Player, snapshot);
            var verified = await BattleHelper.QueryBattle(
                BattleType.TacticalTrial, role.Player,
                new ETModel.DData(
                    "team", snapshot.QueryData("team"),
                    "seed", snapshot.QueryLong("seed"),
                    "tacticList", BattleHelper.GetTacticsList(snapshot.QueryString("tactics"))),
                BattleCheckKind.Battle);
            if (!ETModel.ErrType.IsSuccess(verified))
            {
                await Api.Zone.SendZone(trial.StartTime, (ushort)17309, settlement);
                role.Player.RemoveBattle(BattleType.TacticalTrial);
                return verified;
            }
            role.Player.RemoveBattle(BattleType.TacticalTrial);
            // The win flag comes from the verified result's logDb "iswin" value and is false when
            // either part is missing.
            settlement.SetBoolean(
                "win",
                verified.QueryData("logDb")?.QueryBoolean("iswin", false) ?? false);
            // The settlement is sent with its own version rather than trial.StartTime.
            var result = await Api.Zone.SendZone(
                settlement.QueryLong("version"), (ushort)17308, settlement);
            if (!ETModel.ErrType.IsSuccess(result)) return result;
            settlement.SetData("snapshot", snapshot);
            result.SetData("record", TacticalTrialRecord.Add(role.Player, settlement, verified, result));
            result.SetData("resultDb", verified.QueryData("resultDb"));
            // The best rank is updated only when the settlement's version is the current trial's
            // StartTime, so a settlement for a different version leaves it alone.
            if (trial.StartTime == settlement.QueryLong("version"))
                TacticalTrialUpdateBestRank(trial, result);
            result.SetData("battle", snapshot);
            result.SetLong("token", settlement.QueryLong("token"));
            return result;
        }

        /// <summary>
        /// The two opponent arrays must be non-null and of equal length, and some index must match
        /// both the rank and the enemy guid. With ranks {3, 7} and guids {"a", "b"}, rank 7 with
        /// enemy "b" passes, while rank 7 with enemy "a" fails.
        /// </summary>
        private static bool TacticalTrialHasOpponent(
            ETModel.TacticalTrial trial, ETModel.DData args)
        {
            int rank = args.QueryInt("rank");
            string enemy = args.QueryString("enemy");
            return trial.OpponentRanks != null && trial.OpponentGuids != null &&
                trial.OpponentRanks.Length == trial.OpponentGuids.Length &&
                trial.OpponentRanks.Where((seat, i) => seat == rank && trial.OpponentGuids[i] == enemy).Any();
        }

        /// <summary>
        /// With UseOwnHero, the battle hero must already be in the trial team. Otherwise neither
        /// the battle hero nor the linked unit may be in the team, and systemSlot must be free and
        /// fit the hero type: 101 to 106 for Guard, exactly 201 for Charger. For example, a Guard
        /// with a free slot 104 passes, and a Guard with slot 201 fails.
        /// </summary>
        private static bool TacticalTrialCanBuildAttack(ETModel.Role role, ETModel.TacticalTrial trial)
        {
            if (role.GetTeam(ETModel.TeamType.TacticalTrial) == null) return false;
            var members = role.Player.GetTeamDb(ETModel.TeamType.TacticalTrial)
                ?.QueryData("team")?.QueryList<ETModel.DData>("SlotInfos");
            if (members == null) return false;
            int hero = TacticalTrialConfig.GetBattleHero(trial);
            if (trial.UseOwnHero)
                return members.Any(x => x.QueryInt("UnitId") == hero);
            // If LinkedUnitId does not parse, iid stays 0 and no linked unit is looked up.
            long.TryParse(trial.LinkedUnitId, out var iid);
            var linked = iid > 0 ? role.UnitContainer.GetUnit(iid) : null;
            if (members.Any(x => x.QueryInt("UnitId") == hero ||
                (linked != null && x.QueryLong("IID") == linked.IID))) return false;
            var cfg = UnitConfigCategory.Instance.Get(hero);
            int slot = trial.GetInt("systemSlot", 0);
            bool valid = cfg.UnitType == UnitType.Guard
                ? slot >= 101 && slot <= 106
                : cfg.UnitType == UnitType.Charger && slot == 201;
            return valid && !members.Any(x => x.QueryInt("Slot") == slot);
        }

        /// <summary>
        /// Records two battle entries under the snapshot's seed, one for the player's team and one
        /// for the enemy team "eteam", plus the snapshot's fill data. The player's team is passed
        /// through a ToBytes and FromBytes round trip first.
        /// </summary>
        private static void TacticalTrialStoreArenaBattle(
            ETModel.Player player, ETModel.DData snapshot)
        {
            long seed = snapshot.QueryLong("seed");
            player.AddBattle(BattleType.TacticalTrial, seed, ETModel.TeamType.TacticalTrial, true,
                ETModel.DData.FromBytes(snapshot.QueryData("team").ToBytes()), false);
            player.AddBattle(BattleType.TacticalTrial, seed, snapshot.QueryData("eteam"), false);
            player.AddBattleFills(BattleType.TacticalTrial, snapshot.QueryData("fill"));
        }

        /// <summary>
        /// All out values are set to null first, so every early error return leaves them null.
        /// Returns null when the request may proceed, or an error reply otherwise.
        /// </summary>
        private static ETModel.DData TacticalTrialCheckRequest(
            ETModel.ThemeComponent self, ETModel.Role role, ETModel.DData args,
            out ETModel.TacticalTrial trial, out TacticalTrialActivityConfig activity,
            out Theme_TacticalTrial handler, bool requireUnlock = true,
            bool completingTutorial = false)
        {
            trial = null;
            activity = null;
            handler = null;
            // While the entry window has seconds remaining, only tutorial completion gets through.
            // It needs stored tutorial data whose positive token, id and version match the
            // arguments, plus either a stored result or a tutorial battle.
            if (TacticalTrialRules.GetEntryOpenRemainingSeconds(ETModel.DateMgr.Game.Now) > 0)
            {
                if (!completingTutorial)
                    return ETModel.ResponseUtil.CommonError("NotOpen");
                var pending = role.Player.Other.QueryData("tacticalTrialTutorial");
                if (pending == null || pending.QueryLong("token") <= 0 ||
                    pending.QueryLong("token") != args.QueryLong("token") ||
                    pending.QueryInt("id") != args.QueryInt("id") ||
                    pending.QueryLong("version") != args.QueryLong("version") ||
                    (pending.QueryData("result") == null &&
                     !TacticalTrialHasTutorialBattle(role.Player, pending)))
                    return ETModel.ResponseUtil.CommonError("Battle_NotMatch");
            }
            // The trial must be opening and its StartTime must equal the "version" argument. A
            // request made against an earlier version gets Activity_Over.
            trial = role.GetTheme<ETModel.TacticalTrial>(args.QueryInt("id"));
            if (trial == null || !trial.IsOpening() ||
                trial.StartTime != args.QueryLong("version"))
                return ETModel.ResponseUtil.CommonError("Activity_Over");
            activity = TacticalTrialConfig.GetActivity(trial.ID);
            handler = self.GetHandler<Theme_TacticalTrial>(trial.ID);
            if (activity == null || handler == null)
                return ETModel.ResponseUtil.CommonError("Data_Error");
            // The role's trial state is refreshed before the unlock check, so that check sees
            // current data.
            handler.RefreshRole(role, trial);
            if (requireUnlock && trial.UnlockTime == 0)
                return ETModel.ResponseUtil.CommonError("NotOpen");
            return null;
        }

        /// <summary>
        /// Passes requireUnlock as false, so a player who has not unlocked the trial can still read
        /// the info.
        /// </summary>
        public static async ETModel.ETTask<ETModel.DData> CMD_TACTICAL_TRIAL_INFO(
            this ETModel.ThemeComponent self, ETModel.Role role, ETModel.DData args)
        {
            ETModel.TacticalTrial trial;
            TacticalTrialActivityConfig activity;
            ETModel.DData err = TacticalTrialCheckRequest(
                self, role, args, out trial, out activity, out _, false);
            if (err != null) return err;
            var response = await Api.Zone.SendZone(
                trial.StartTime, (ushort)17301,
                new ETModel.DData("id", trial.ID, "version", trial.StartTime, "guid", ETModel.RadixHelper.UID(role.Guid)));
            if (!ETModel.ErrType.IsSuccess(response)) return response;
            TacticalTrialUpdateBestRank(trial, response);
            var result = TacticalTrialRoleInfo(role, trial, activity);
            // The linkInvalid flag is reported and then cleared, so it reaches the client once.
            result.SetBoolean("linkInvalid", trial.GetBoolean("linkInvalid", false));
            trial.SetBoolean("linkInvalid", false);
            result.Copy(response);
            return result;
        }

        /// <summary>
        /// Stores the zone's opponent list for later TARGET and BATTLE checks. Ranks come from each
        /// member's Score cast to int, and guids are kept in the same order.
        /// </summary>
        public static async ETModel.ETTask<ETModel.DData> CMD_TACTICAL_TRIAL_MATCH(
            this ETModel.ThemeComponent self, ETModel.Role role, ETModel.DData args)
        {
            ETModel.TacticalTrial trial;
            ETModel.DData err = TacticalTrialCheckRequest(self, role, args, out trial, out _, out _);
            if (err != null) return err;
            var response = await Api.Zone.SendZone(trial.StartTime,
                (ushort)17302,
                new ETModel.DData("id", trial.ID, "version", trial.StartTime, "guid", ETModel.RadixHelper.UID(role.Guid)));
            if (!ETModel.ErrType.IsSuccess(response)) return response;
            TacticalTrialUpdateBestRank(trial, response);
            var list = response.QueryList<ETModel.RankMember>("list");
            // A missing or empty opponent list is refused, and the previously stored opponents are
            // left unchanged.
            if (list == null || list.Count == 0) return ETModel.ResponseUtil.CommonError("Data_Error");
            trial.OpponentRanks = list.Select(x => (int)x.Score).ToArray();
            trial.OpponentGuids = list.Select(x => x.Guid).ToArray();
            return response;
        }

        /// <summary>
        /// Forwards the requested day to zone message 17305. On success, grants the bonuses built
        /// from the parallel items and amounts arrays, then records today's day start as
        /// dailyClaimedDay.
        /// </summary>
        public static async ETModel.ETTask<ETModel.DData> CMD_TACTICAL_TRIAL_DAILY(
            this ETModel.ThemeComponent self, ETModel.Role role, ETModel.DData args)
        {
            ETModel.TacticalTrial trial;
            Theme_TacticalTrial handler;
            ETModel.DData err = TacticalTrialCheckRequest(
                self, role, args, out trial, out _, out handler);
            if (err != null) return err;
            var response = await Api.Zone.SendZone(
                trial.StartTime, (ushort)17305,
                new ETModel.DData(
                    "id", trial.ID, "version", trial.StartTime, "guid", ETModel.RadixHelper.UID(role.Guid),
                    "day", args.QueryLong("day")));
            if (!ETModel.ErrType.IsSuccess(response)) return response;
            role.GiveBonus(TacticalTrialConfig.BuildBonuses(
                response.QueryIntArray("items", false),
                response.QueryIntArray("amounts", false)), handler.Name, 0);
            trial.SetLong(
                "dailyClaimedDay", (long)ETModel.DateMgr.Game.GetDayStartTime());
            return ETModel.ResponseUtil.Success;
        }

        /// <summary>
        /// Runs synchronously: it marks the link guide as shown and returns the same role info as
        /// the info command, without the zone data.
        /// </summary>
        public static ETModel.DData CMD_TACTICAL_TRIAL_GUIDE(
            this ETModel.ThemeComponent self, ETModel.Role role, ETModel.DData args)
        {
            ETModel.TacticalTrial trial;
            TacticalTrialActivityConfig activity;
            var err = TacticalTrialCheckRequest(self, role, args, out trial, out activity, out _);
            if (err != null) return err;
            trial.IsLinkGuideShown = true;
            return TacticalTrialRoleInfo(role, trial, activity);
        }

        /// <summary>
        /// rankChangeTime is raised only when the reply's version matches the trial, the change is
        /// not before StartTime, and it is newer than the stored value. For "best", lower is better
        /// and 0 means unset: from ProgValue 0, best 12 gives 12, then best 5 gives 5, and best 9
        /// leaves 5.
        /// </summary>
        private static void TacticalTrialUpdateBestRank(
            ETModel.TacticalTrial trial, ETModel.DData response)
        {
            long change = response.QueryLong("rankChangeTime");
            if (response.QueryLong("version") == trial.StartTime &&
                change >= trial.StartTime && change > trial.GetLong("rankChangeTime", 0))
                trial.SetLong("rankChangeTime", change);
            int best = response.QueryInt("best");
            if (best > 0 && (trial.ProgValue == 0 || best < trial.ProgValue))
                trial.ProgValue = best;
        }
        /// <summary>
        /// Builds the client view of attempts, purchases and stage progress. The buy price is
        /// derived from BuyTimes and the configured price table, and stage data is keyed by the
        /// activity's hero.
        /// </summary>
        private static ETModel.DData TacticalTrialRoleInfo(
            ETModel.Role role, ETModel.TacticalTrial trial,
            TacticalTrialActivityConfig activity)
        {
            return new ETModel.DData(
                "free", trial.FreeTimes, "paid", trial.PaidTimes,
                "bought", trial.BuyTimes, "day", trial.DailyRefreshTime,
                "price", TacticalTrialRules.GetBuyPrice(
                    trial.BuyTimes, CommonConfig.TacticalTrialBuyPrices),
                "unlocked", trial.UnlockTime > 0, "guide", trial.IsLinkGuideShown,
                "completed", role.TacticalTrialInfo.GetCompletedStages(activity.Hero),
                "rewarded", role.TacticalTrialInfo.GetRewardedStages(activity.Hero),
                "totalRewarded", role.TacticalTrialInfo.IsTotalBonusReceived(activity.Hero));
        }
    }
}
