/*
 * Server-side command handlers for three themed activities: a tactical trial, a prize wheel and a
 * Valentine quiz. Each tactical-trial command first calls TacticalTrialCheckRequest, which
 * supplies the trial, its activity config and a handler. The command then changes trial or role
 * state, and most commands reply with TacticalTrialRoleInfo. The tutorial battle works in three
 * steps shared through the player's "tacticalTrialTutorial" record. TUTORIAL_BATTLE registers a
 * battle and a pending record with a token, TUTORIAL_RESULT verifies the battle and grants
 * rewards, and TUTORIAL_CANCEL closes the record. Wheel draws and quiz answers each run a check
 * method before changing theme counters and exporting bonuses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    public static partial class ThemeComponentSystem
    {
        #region 战术练武场

        /// <summary>
        /// Sentinel iid that a formation entry uses for the system-supplied battle hero. It is
        /// never looked up in the unit container; its config is taken from the trial's current
        /// battle hero instead.
        /// </summary>
        private const long TacticalTrialNewHeroId = 9223372036854774306L;

        /// <summary>
        /// Accepts a formation of up to 7 heroes. Guards may only use slots 101–106 and every other
        /// hero type must use slot 201. No config may appear twice. The battle hero must be
        /// present, either as the sentinel entry or as the player's own copy when "own" is set.
        /// Trial flags are written only after every check passes, so a rejected request changes
        /// nothing.
        /// </summary>
        public static DData CMD_TACTICAL_TRIAL_FORMATION(this ThemeComponent self, Role role, DData args)
        {
            var error = TacticalTrialCheckRequest(self, role, args,
                out var trial, out var activity, out var handler, true, false);
            if (error != null) return error;

            int gridHeroId = TacticalTrialConfig.GetBattleHero(trial);
            DData[] formation = args.QueryDataArray("formation", false);
            bool useOwnHero = args.QueryBoolean("own", false);

            // Duplicate slots or iids are found by comparing distinct counts with the length. For
            // example, two entries both at slot 201 give a distinct count of 1 against a length of
            // 2, so the request is rejected.
            if (formation == null || formation.Length > 7
                || formation.Select(x => x.QueryInt("slot", 0)).Distinct().Count() != formation.Length
                || formation.Select(x => x.QueryLong("iid", 0)).Distinct().Count() != formation.Length)
                return ResponseUtil.CommonError("Data_Error");

            var newSlots = new Dictionary<int, long>();
            var classIds = new List<int>();
            int systemSlot = 0;
            bool hasNewHero = false;

            // LinkedUnitId is stored as a string; a null or unparsable value becomes 0.
            long linkedId = long.TryParse(trial.LinkedUnitId, out long parsedId) ? parsedId : 0;

            foreach (DData item in formation)
            {
                int slot = item.QueryInt("slot", 0);
                long iid = item.QueryLong("iid", 0);
                // For any iid other than the sentinel that the player does not own, unit and
                // config are both null and the entry is rejected at the next check. This is why
                // the later uses of unit.UnitId only ever run on a unit that was found.
                UnitEns unit = iid == TacticalTrialNewHeroId ? null : role.UnitContainer.GetUnit(iid);
                UnitConfig config = unit == null
                    && iid == TacticalTrialNewHeroId
                        ? UnitConfigCategory.Instance.Get(gridHeroId)
                        : unit?.Config();

                // The slot rule depends on the hero type. For example, a Guard placed at slot 201,
                // or a non-Guard hero placed at slot 103, returns Data_Error.
                if (config == null
                    || !config.UnitType.IsHero()
                    || (config.UnitType == UnitType.Guard ? slot < 101 || slot > 106 : slot != 201))
                    return ResponseUtil.CommonError("Data_Error");

                // 关联英雄原英雄或网格英雄占位均不得进入阵容
                if (!useOwnHero && iid != TacticalTrialNewHeroId && (iid == linkedId || unit.UnitId == gridHeroId))
                    return ResponseUtil.CommonError("TacticalTrial_LinkConflict");
                // The list holds config Ids, so two different unit instances of the same config
                // are rejected.
                if (classIds.Contains(config.Id)) return ResponseUtil.CommonError("Unit_Up_SameConfig");
                classIds.Add(config.Id);

                // The sentinel is not placed in newSlots; only its slot is kept, and it is stored
                // as systemSlot. It cannot be combined with useOwnHero.
                if (iid == TacticalTrialNewHeroId)
                {
                    if (useOwnHero) return ResponseUtil.CommonError("Data_Error");
                    systemSlot = slot;
                    hasNewHero = true;
                    continue;
                }
                // An owned unit of the grid hero also satisfies the battle-hero requirement. This
                // can only be reached when useOwnHero is set, because otherwise the link-conflict
                // check has already rejected that unit.
                if (unit.UnitId == gridHeroId) hasNewHero = true;
                newSlots.Add(slot, iid);
            }

            // Rejects a formation that contains neither the sentinel nor an owned copy of the
            // battle hero.
            if (!hasNewHero) return ResponseUtil.CommonError("Data_Error");

            TeamEns team = role.GetTeam(TeamType.TacticalTrialOption);
            if (team == null) return ResponseUtil.CommonError("Data_Error");

            // Non-hero units already in the option team keep their slots. They are written over
            // newSlots, so they replace any hero the client proposed for the same slot.
            foreach (var member in team.IID2Slot)
            {
                UnitEns u = role.UnitContainer.GetUnit(member.Key);
                if (u != null && !u.IsHero()) newSlots[member.Value] = member.Key;
            }

            team.QuickTeam(null, newSlots);
            trial.UseOwnHero = useOwnHero;
            // systemSlot stays 0 when the formation had no sentinel entry.
            trial.SetInt("systemSlot", systemSlot);

            return ResponseUtil.Success;
        }

        /// <summary>
        /// Moves the system hero to another slot. The slot is checked with the same rule as the
        /// formation, using the type of the trial's current battle hero.
        /// </summary>
        public static DData CMD_TACTICAL_TRIAL_ATTACK_SLOT(this ThemeComponent self, Role role, DData args)
        {
            var error = TacticalTrialCheckRequest(self, role, args,
                out var trial, out var activity, out var handler, true, false);
            if (error != null) return error;

            int slot = args.QueryInt("slot", 0);
            UnitConfig hero = UnitConfigCategory.Instance.Get(TacticalTrialConfig.GetBattleHero(trial));
            if (hero.UnitType == UnitType.Guard ? slot < 101 || slot > 106 : slot != 201)
                return ResponseUtil.CommonError("Data_Error");

            trial.SetInt("systemSlot", slot);
            return ResponseUtil.Success;
        }

        /// <summary>
        /// Links one of the player's hero units to a battle hero, which must be in the activity's
        /// list of battle heroes. It builds a growth preview, stores the link and clears the
        /// linkInvalid flag.
        /// </summary>
        public static DData CMD_TACTICAL_TRIAL_LINK(this ThemeComponent self, Role role, DData args)
        {
            var error = TacticalTrialCheckRequest(self, role, args,
                out var trial, out var activity, out var handler, true, false);
            if (error != null) return error;

            long unitId = args.QueryLong("unit", 0);
            UnitEns unit = role.UnitContainer.GetUnit(unitId);
            if (unit == null || !unit.IsHero()) return ResponseUtil.CommonError("Data_Error");

            int hero = args.QueryInt("hero", 0);
            if (!TacticalTrialConfig.GetBattleHeroes(activity).Contains(hero))
                return ResponseUtil.CommonError("Data_Error");

            TacticalTrialGrowth.BuildPreview(role, hero, unitId);
            // The new hero is compared with the stored battle hero before it is overwritten below.
            // If the hero changes, the own-hero choice and the system slot are reset, because the
            // old slot may not fit the new hero's type.
            if (hero != TacticalTrialConfig.GetBattleHero(trial))
            {
                trial.UseOwnHero = false;
                trial.SetInt("systemSlot", 0);
            }
            trial.SetInt("battleHero", hero);
            trial.LinkedUnitId = unitId.ToString();
            trial.SetBoolean("linkInvalid", false);
            return TacticalTrialRoleInfo(role, trial, activity);
        }

        /// <summary>
        /// Marks a stage content key as read, but only if one of the activity's stages has that
        /// key.
        /// </summary>
        public static DData CMD_TACTICAL_TRIAL_READ(this ThemeComponent self, Role role, DData args)
        {
            var error = TacticalTrialCheckRequest(self, role, args, out var trial, out var activity, out var handler, false, false);
            if (error != null) return error;

            int key = args.QueryInt("key", 0);
            if (!TacticalTrialConfig.GetStages(activity).Any(x => x.ContentKey == key))
                return ResponseUtil.CommonError("Data_Error");

            // A null list counts as empty, and Distinct keeps each key once. For example, reading
            // key 3 when the list is [3] still gives [3].
            trial.ReadStageKeys = (trial.ReadStageKeys ?? Array.Empty<int>()).Concat(new[] { key }).Distinct().ToArray();
            return TacticalTrialRoleInfo(role, trial, activity);
        }

        /// <summary>
        /// Switches between the player's own battle hero and the system one. Turning it on requires
        /// the role to own a unit whose class id is the battle hero; turning it off is never
        /// refused.
        /// </summary>
        public static DData CMD_TACTICAL_TRIAL_OWN(this ThemeComponent self, Role role, DData args)
        {
            var error = TacticalTrialCheckRequest(self, role, args,
                out var trial, out var activity, out var handler, true, false);
            if (error != null) return error;

            bool own = args.QueryBoolean("own", false);
            if (own && role.GetUnitByClassId(TacticalTrialConfig.GetBattleHero(trial)) == null)
                return ResponseUtil.CommonError("Data_Error");
            trial.UseOwnHero = own;
            return TacticalTrialRoleInfo(role, trial, activity);
        }

        /// <summary>
        /// Buys extra trial attempts. The purchase must be made within the trial's battle window,
        /// and the quote the client saw must still be current.
        /// </summary>
        public static DData CMD_TACTICAL_TRIAL_BUY(this ThemeComponent self, Role role, DData args)
        {
            var error = TacticalTrialCheckRequest(self, role, args,
                out var trial, out var activity, out var handler, true, false);
            if (error != null) return error;

            if (!TacticalTrialRules.CanCreateBattle(trial.StartTime, trial.EndTime, DateMgr.Game.Now))
                return ResponseUtil.CommonError("Activity_Over");

            // count defaults to 1 when the key is absent. BuyTimes is capped at 12 in total; for
            // example, with 10 already bought, 2 more is accepted and 3 is rejected.
            int count = args.ContainsKey("count") ? args.QueryInt("count", 0) : 1;

            if (count <= 0 || trial.BuyTimes < 0 || count > 12 - trial.BuyTimes)
                return ResponseUtil.CommonError("Data_Error");

            // The price is worked out from the current BuyTimes. If the client's day, bought count
            // or price does not match, the reply carries the server's current figures with
            // quoteChanged and nothing is charged.
            int totalPrice = TacticalTrialRules.GetBuyTotalPrice(trial.BuyTimes, count, CommonConfig.TacticalTrialBuyPrices);

            if (!TacticalTrialRules.CanBuy(trial, args.QueryLong("day", 0), args.QueryInt("bought", 0),
                    args.QueryInt("price", 0), count, CommonConfig.TacticalTrialBuyPrices))
                return new DData("quoteChanged", true, "price", totalPrice, "day", trial.DailyRefreshTime, "bought", trial.BuyTimes);

            // The cost is checked before it is charged. Both BuyTimes and PaidTimes then grow by
            // count.
            if (!role.CheckCost(1002, totalPrice)) return ResponseUtil.CommonError("NotEnough_Diamond");
            role.CostItem(1002, totalPrice, handler.Name);
            trial.BuyTimes += count;
            trial.PaidTimes += count;
            return TacticalTrialRoleInfo(role, trial, activity);
        }

        /// <summary>
        /// Starts a tutorial battle on an unlocked stage using a formation chosen from the stage's
        /// hero pools. It is refused while a result verification is still running for the player.
        /// </summary>
        public static DData CMD_TACTICAL_TRIAL_TUTORIAL_BATTLE(this ThemeComponent self, Role role, DData args)
        {
            var error = TacticalTrialCheckRequest(self, role, args,
                out var trial, out var activity, out var handler, false, false);
            if (error != null) return error;

            TacticalTrialStageConfig[] stages = TacticalTrialConfig.GetStages(activity);
            TacticalTrialStageConfig stage = stages.FirstOrDefault(x => x.Id == args.QueryInt("stage", 0));
            if (stage == null || !TacticalTrialRules.IsStageUnlocked(stage.ContentKey,
                stages.Select(x => x.ContentKey).ToArray(), role.TacticalTrialInfo.GetCompletedStages(activity.Hero)))
                return ResponseUtil.CommonError("NotOpen");

            if (role.Player.Other.QueryData("tacticalTrialTutorial")?.QueryBoolean("verifying") == true)
                return ResponseUtil.CommonError("CantOperInBattle");

            DData[] formation = args.QueryDataArray("formation", false);
            if (!TacticalTrialCanBuildTutorial(activity, stage, formation))
                return ResponseUtil.CommonError("Data_Error");

            DData built = TacticalTrialTutorial.Build(activity, stage, formation);
            // The fresh token links the battle fills, the pending record and the client reply;
            // TUTORIAL_RESULT and TUTORIAL_CANCEL must send it back.
            long token = IdGenerater.GenerateId();
            DData fills = built.QueryData("fill");
            fills.Set("id", trial.ID);
            fills.Set("version", trial.StartTime);
            fills.Set("token", token);

            // Any earlier tutorial battle is removed first, so the team, enemy, fills and tactics
            // registered here all belong to this one battle.
            DData roleTeam = DData.FromBytes(built.QueryData("team").ToBytes());
            role.Player.RemoveBattle(BattleType.TacticalTrialTutorial);
            role.Player.AddBattle(BattleType.TacticalTrialTutorial, 0, TeamType.TacticalTrialTeam, true, roleTeam);
            roleTeam.Clear();
            roleTeam.Copy(built.QueryData("team"));
            role.Player.AddBattle(BattleType.TacticalTrialTutorial, 0, built.QueryData("eteam"), false);
            role.Player.AddBattleFills(BattleType.TacticalTrialTutorial, fills);
            // The tactics log is read after the battle is registered, because it comes from the
            // tactics stored for that battle.
            built.SetString("tactics", BattleHelper.GetTacticsLog(role.Player.GetBattleTactics(BattleType.TacticalTrialTutorial)));

            // The pending record keeps the stage's reward arrays and the activity's total-reward
            // arrays. TUTORIAL_RESULT grants from these stored arrays and does not read the
            // configs again.
            role.Player.Other.SetData("tacticalTrialTutorial", new DData(
                "id", trial.ID, "version", trial.StartTime, "token", token,
                "stage", stage.Id, "key", stage.ContentKey,
                "bonusItems", new[] { stage.BonusId1 }, "bonusAmounts", new[] { stage.BonusNum1 },
                "totalItems", activity.TutorialRewardIds, "totalAmounts", activity.TutorialRewardNums));

            return new DData("battle", built, "token", token);
        }

        /// <summary>
        /// True only when the pending record and the registered fills agree on token, id, version
        /// and stage, and the team, enemy and tactics are all still registered. The token must be
        /// positive, so a record without one never matches.
        /// </summary>
        private static bool TacticalTrialHasTutorialBattle(Player player, DData pending)
        {
            DData fills = player.GetBattleFills(BattleType.TacticalTrialTutorial);
            return pending != null
                && pending.QueryLong("token", 0) > 0
                && fills != null
                && fills.QueryLong("token", 0) == pending.QueryLong("token", 0)
                && fills.QueryInt("id", 0) == pending.QueryInt("id", 0)
                && fills.QueryLong("version", 0) == pending.QueryLong("version", 0)
                && fills.QueryInt("stage", 0) == pending.QueryInt("stage", 0)
                && player.GetBattleTeam(BattleType.TacticalTrialTutorial) != null
                && player.GetBattleEnemy(BattleType.TacticalTrialTutorial) != null
                && player.GetBattleTactics(BattleType.TacticalTrialTutorial) != null;
        }

        /// <summary>
        /// Verifies the tutorial battle the client reports and grants its rewards. A repeated
        /// request for a battle that already has a result gets the stored result back. This happens
        /// before the request checks run, so a replay still works after the trial state has
        /// changed.
        /// </summary>
        public static async ETTask<DData> CMD_TACTICAL_TRIAL_TUTORIAL_RESULT(this ThemeComponent self, Role role, DData args)
        {
            DData oldTutorial = role.Player.Other.QueryData("tacticalTrialTutorial");
            if (oldTutorial?.QueryData("result") != null
                && oldTutorial.QueryLong("token", 0) == args.QueryLong("token")
                && oldTutorial.QueryInt("id", 0) == args.QueryInt("id")
                && oldTutorial.QueryLong("version", 0) == args.QueryLong("version"))
                return oldTutorial.QueryData("result");

            var error = TacticalTrialCheckRequest(self, role, args,
                out var trial, out var activity, out var handler, false, true);
            if (error != null) return error;

            DData pending = role.Player.Other.QueryData("tacticalTrialTutorial");
            if (pending == null || pending.QueryLong("token", 0) != args.QueryLong("token")
                || pending.QueryInt("id", 0) != trial.ID || pending.QueryLong("version", 0) != trial.StartTime)
                return ResponseUtil.CommonError("Battle_NotMatch");
            if (pending.QueryData("result") != null) return pending.QueryData("result");
            if (pending.QueryBoolean("verifying", false)) return ResponseUtil.CommonError("CantOperInBattle");
            if (!TacticalTrialHasTutorialBattle(role.Player, pending)) return ResponseUtil.CommonError("Battle_NotMatch");

            // The verifying flag is set before the await. It blocks TUTORIAL_BATTLE,
            // TUTORIAL_CANCEL and a second RESULT on this record, and the finally block removes it
            // on every exit path.
            pending.SetBoolean("verifying", true);
            try
            {
                // The seed is fixed at 0 and the tactics come from the registered battle; only the
                // operation list and the time come from the client.
                DData battleArgs = new DData("seed", 0L, "op", args.QueryStringList("operations", false),
                    "time", args.QueryInt("time", 0), "tacticList", role.Player.GetBattleTactics(BattleType.TacticalTrialTutorial));
                DData result = await BattleHelper.QueryBattle(BattleType.TacticalTrialTutorial, role.Player, battleArgs, BattleCheckKind.Battle);
                // 验证在执行期间释放请求锁时，客户端可继续提交另一个校验请求。
                // 返回前必须再次确认当前 pending 的体验赛战斗及活动仍然有效，
                // 否则先完成的旧请求可能完成另一次活动实例并消费其领奖记录。
                if (role.Player.Other.QueryData("tacticalTrialTutorial") != pending)
                    return ResponseUtil.CommonError("Battle_NotMatch");
                // A failed verification is returned as is. The pending record and the battle stay
                // in place, so the same token can be submitted again.
                if (!ErrType.IsSuccess(result)) return result;
                if (!TacticalTrialHasTutorialBattle(role.Player, pending))
                    return ResponseUtil.CommonError("Battle_NotMatch");

                // After the await, the trial must still be the theme stored under the pending id,
                // still be open, and still have the same StartTime.
                if (role.GetTheme<TacticalTrial>(pending.QueryInt("id")) != trial || !trial.IsOpening()
                    || trial.StartTime != pending.QueryLong("version"))
                    return ResponseUtil.CommonError("Activity_Over");

                // The battle log is read from "logDb" when present, or otherwise from the result
                // itself.
                DData log = result.QueryData("logDb") ?? result;
                bool win = log.QueryBoolean("iswin", false);
                var bonuses = new List<BonusInfo>();
                var totalBonuses = new List<BonusInfo>();

                // A win grants the stage reward only the first time its key is rewarded, adds the
                // key to the completed stages, and grants the total reward once the tutorial is
                // complete. A loss grants nothing but still closes the record below.
                if (win)
                {
                    TacticalTrialInfo roleTrial = role.TacticalTrialInfo;
                    int key = pending.QueryInt("key");
                    int[] rewarded = roleTrial.GetRewardedStages(activity.Hero);
                    if (!rewarded.Contains(key))
                    {
                        bonuses.AddRange(TacticalTrialConfig.BuildBonuses(
                            pending.QueryIntArray("bonusItems", false), pending.QueryIntArray("bonusAmounts", false)));
                        roleTrial.SetRewardedStages(activity.Hero, rewarded.Concat(new[] { key }).ToArray());
                    }
                    roleTrial.SetCompletedStages(activity.Hero,
                        roleTrial.GetCompletedStages(activity.Hero).Concat(new[] { key }).ToArray());
                    if (TacticalTrialConfig.IsTutorialComplete(roleTrial, activity)
                        && !roleTrial.IsTotalBonusReceived(activity.Hero))
                    {
                        totalBonuses.AddRange(TacticalTrialConfig.BuildBonuses(
                            pending.QueryIntArray("totalItems", false), pending.QueryIntArray("totalAmounts", false)));
                        roleTrial.SetTotalBonusReceived(activity.Hero, true);
                    }
                }

                // Each ExportBonus call follows its own GiveBonus group, so the stage reward and
                // the total reward are reported in separate fields.
                if (bonuses.Count > 0) role.GiveBonus(bonuses, handler.Name);
                DData bonusDb = role.ExportBonus();
                if (totalBonuses.Count > 0) role.GiveBonus(totalBonuses, handler.Name);
                DData totalBonusDb = role.ExportBonus();

                handler.RefreshRole(role, trial);
                DData ret = new DData("iswin", win, "resultDb", result.QueryData("resultDb"),
                    "bonus", bonusDb, "totalBonus", totalBonusDb);
                // The pending record is replaced by a short record holding only id, version, token
                // and the result. This is what lets the replay check at the top answer a repeated
                // request.
                role.Player.Other.SetData("tacticalTrialTutorial", new DData("id", trial.ID,
                    "version", trial.StartTime, "token", pending.QueryLong("token", 0), "result", ret));
                role.Player.RemoveBattle(BattleType.TacticalTrialTutorial);
                return ret;
            }
            finally
            {
                pending.Remove("verifying");
            }
        }

        /// <summary>
        /// Closes a pending tutorial battle without verifying it. The token, id and version must
        /// match, and it is refused while a verification is running. An existing result is kept;
        /// otherwise the stored result is a cancelled loss, so a later RESULT with this token
        /// replays it.
        /// </summary>
        public static DData CMD_TACTICAL_TRIAL_TUTORIAL_CANCEL(this ThemeComponent self, Role role, DData args)
        {
            var error = TacticalTrialCheckRequest(self, role, args,
                out var trial, out var activity, out var handler, false, true);
            if (error != null) return error;

            DData pending = role.Player.Other.QueryData("tacticalTrialTutorial");
            if (pending == null || pending.QueryLong("token", 0) != args.QueryLong("token")
                || pending.QueryInt("id", 0) != trial.ID || pending.QueryLong("version", 0) != trial.StartTime)
                return ResponseUtil.CommonError("Battle_NotMatch");
            if (pending.QueryBoolean("verifying", false)) return ResponseUtil.CommonError("CantOperInBattle");

            DData ret = pending.QueryData("result")
                ?? new DData("iswin", false, "cancelled", true);
            role.Player.Other.SetData("tacticalTrialTutorial", new DData(
                "id", trial.ID, "version", trial.StartTime, "token", pending.QueryLong("token", 0), "result", ret));
            role.Player.RemoveBattle(BattleType.TacticalTrialTutorial);
            return ret;
        }

        /// <summary>
        /// Checks a tutorial formation. It needs between 1 and the stage's HeroCount entries; for
        /// example, 4 entries for a stage with HeroCount 3 fails. Each entry must name one of the
        /// stage's candidate pools, and slots and unit ids must be unique. The activity's hero must
        /// be among the chosen units, and the collected SelfRules must pass validation.
        /// </summary>
        private static bool TacticalTrialCanBuildTutorial(
            TacticalTrialActivityConfig activity, TacticalTrialStageConfig stage, DData[] formation)
        {
            if (formation == null || formation.Length == 0 || formation.Length > stage.HeroCount) return false;
            TacticalTrialHeroConfig[] candidates = TacticalTrialConfig.GetHeroes(stage);
            var slots = new HashSet<int>();
            var units = new HashSet<int>();
            var rules = new List<DData>();
            foreach (DData chosen in formation)
            {
                int slot = chosen.QueryInt("slot", 0);
                TacticalTrialHeroConfig pool = candidates.FirstOrDefault(x => x.Id == chosen.QueryInt("pool", 0));
                if (pool == null || !slots.Add(slot) || !units.Add(pool.UnitID)) return false;
                UnitConfig unit = UnitConfigCategory.Instance.Get(pool.UnitID);
                // Only Guards (slots 101–106) and Chargers (slot 201) are accepted; any other unit
                // type fails.
                if ((unit.UnitType == UnitType.Guard && (slot < 101 || slot > 106))
                    || (unit.UnitType == UnitType.Charger && slot != 201)
                    || (unit.UnitType != UnitType.Guard && unit.UnitType != UnitType.Charger)) return false;
                if (pool.SelfRules != null)
                    foreach (DData rule in pool.SelfRules)
                    {
                        // The UnitId default is written on a new DData built from the rule, not on
                        // the rule from the pool config.
                        DData clone = new DData(rule);
                        if (!clone.ContainsKey("UnitId")) clone.SetInt("UnitId", pool.UnitID);
                        rules.Add(clone);
                    }
            }
            return units.Contains(activity.Hero) && HeroDrillPresentationRules.Validate(rules.ToArray(), "SelfRules", out _);
        }
        #endregion

        #region 活动（转盘）
        /// <summary>
        /// Stores the chosen big reward for the wheel after CheckThemeWheelSelectBigReward accepts
        /// it.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_WHEEL_SELECT(this ThemeComponent self, Role role, DData args)
        {
            //0.获取信息
            ThemeWheel theme = role.GetTheme<ThemeWheel>(args.QueryInt("id", 0));
            int drawId = args.QueryInt("drawId", 0);
            //1.检查
            string err = CheckThemeWheelSelectBigReward(self, role, theme, drawId);
            if (err != null)
            {
                return ResponseUtil.CommonError(err);
            }
            //2.设置大奖
            theme.SelectedRewardId = drawId;
            return ResponseUtil.Success;
        }

        /// <summary>
        /// Runs `num` wheel draws after CheckThemeWheelDraw passes. If the draw routine returns
        /// null, the reply is Data_Error.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_WHEEL_DRAW(this ThemeComponent self, Role role, DData args)
        {
            //0.获取信息
            ThemeWheel theme = role.GetTheme<ThemeWheel>(args.QueryInt("id", 0));
            int times = args.QueryInt("num", 0);
            //1.检查
            var err = CheckThemeWheelDraw(self, role, theme, times);
            if (err != null)
            {
                return ResponseUtil.CommonError(err);
            }
            //2.抽奖
            DData data = DoThemeWheelDraw(self, role, theme, times);
            if (data == null)
            {
                return ResponseUtil.CommonError("Data_Error");
            }
            return data;
        }

        /// <summary>
        /// Performs the draws. It needs the selected reward config, the wheel config, the draw
        /// category and a non-empty normal pool for the selected group. It returns the exported
        /// bonus, plus the card ids and item class ids for each draw in order.
        /// </summary>
        private static DData DoThemeWheelDraw(this ThemeComponent self, Role role, ThemeWheel theme, int times)
        {
            ThemesConfig config = theme.GetConfig();
            ThemeWheelDrawConfig selConfig = theme.GetSelectedRewardConfig();
            ThemeConfig wheelConfig = theme.GetSelectedWheelConfig();
            ThemeWheelDrawConfigCategory cat = theme.GetWheelDrawConfigCategory();
            if (selConfig == null || wheelConfig == null || cat == null)
            {
                return null;
            }
            int[] cards = new int[times];
            int[] keys = new int[times];
            //正常池数量
            int normalCount = cat.GetNormalRewards(selConfig.Group).Count;
            if (normalCount <= 0)
            {
                return null;
            }
            //扣除道具
            role.CostItem(config.GetItem(), times, config.Name);
            for (int i = 0; i < times; i++)
            {
                //实时读取选中的大奖
                ThemeWheelDrawConfig selCfg = theme.GetSelectedRewardConfig();
                if (selCfg == null)
                {
                    return null;
                }
                int type = selCfg.Type;
                int cond = wheelConfig.Cond;
                int luck = theme.GetWheelLuck(type);
                // The guarantee is passed as on unless the last big-reward draw recorded that the
                // guarantee was not triggered.
                bool guaranteeSelected = !theme.LastNotTriggeredGuarantee;
                // DrawThemeWheel updates luck by reference. The updated value is stored only when
                // the draw is not the selected big reward.
                ThemeWheelDrawConfig reward = DrawHelper.DrawThemeWheel(
                    cat,
                    selCfg,
                    cond,
                    ref luck,
                    theme.IsBigRewardLimited(selCfg.Id),
                    out var selectedTriggered,
                    RandomX.I,
                    guaranteeSelected);
                if (reward == null)
                {
                    return null;
                }
                //发奖
                role.GiveBonus(reward.ClassId, reward.Amount, config.Name, 0);
                // cards records the group's pool entry at the drawn reward's Index, or the drawn
                // entry itself when there is none; keys records the item class id.
                ThemeWheelDrawConfig poolReward = cat.GetPoolReward(selCfg.Group, reward.Index)
                    ?? reward;
                cards[i] = poolReward.Id;
                keys[i] = reward.ClassId;
                theme.TotalDrawTimes += 1;
                //记忆
                if (reward.IsBigReward && reward.Index == selCfg.Index)
                {
                    theme.TotalBigRewardTimes += 1;
                    theme.AddBigRewardTimes(selCfg.Id, 1);
                    //抽到大奖要重置幸运值
                    theme.SetWheelLuck(type, 0);
                    theme.LastNotTriggeredGuarantee = !selectedTriggered;
                    //跨服喇叭: theme_wheel_draw 抽到大奖
                    Api.Horn.SendZone(
                        HornType.ThemeWheelDraw,
                        role.Name,
                        config.Id,
                        reward.ClassId,
                        reward.Amount);
                }
                else
                {
                    theme.SetWheelLuck(type, luck);
                }
            }
            // The bonus is exported once, after all draws.
            var ret = new DData("bonus", role.ExportBonus());
            ret.Set("cards", cards);
            ret.Set("keys", keys);
            return ret;
        }
        #endregion
        #region 情人节答题
        /// <summary>
        /// Starts a quiz run: after the check passes it raises JoinTimes, calls TryBalance(true)
        /// and generates all questions.
        /// </summary>
        public static async ETTask<DData> CMD_VALENTINE_QUESTION_START(this ThemeComponent self, Role role, DData args)
        {
            //0.获取信息
            ValentineQuestion theme = role.GetTheme<ValentineQuestion>(args.QueryInt("id", 0));
            //1.检查
            string err = CheckValentineQuestionStart(self, role, theme);
            if (err != null)
            {
                return ResponseUtil.CommonError(err);
            }
            //2.操作
            theme.JoinTimes += 1;
            theme.TryBalance(true);
            theme.GenerateAll();
            return ResponseUtil.Success;
        }

        /// <summary>
        /// Checks the answer for the current QuestionIndex and marks that question as answered. p1
        /// is the position the player picked; p2 is the first position from 1 to 4 that holds the
        /// correct answer, or 0 if none does.
        /// </summary>
        public static async ETTask<DData> CMD_VALENTINE_QUESTION_VERIFY(this ThemeComponent self, Role role, DData args)
        {
            //0.获取信息
            ValentineQuestion theme = role.GetTheme<ValentineQuestion>(args.QueryInt("id", 0));
            int p1 = args.QueryInt("p1", 0);
            //1.检查
            string err = CheckValentineQuestionVerify(self, role, theme, theme.QuestionIndex);
            if (err != null)
            {
                return ResponseUtil.CommonError(err);
            }
            //2.验证结果
            int id = theme.GetQuestionValue(theme.QuestionIndex);
            ThemeQuestionPoolConfig config = ThemeQuestionPoolConfigCategory.Instance.GetConfig(theme.ID, id);
            //设置题目已回答
            theme.SetQuestionFinish(theme.QuestionIndex);
            //玩家是否正确
            bool p1Right = theme.GetRandomList(p1) == config.Answer;
            int p2 = 0;
            for (int i = 1; i <= 4; i++)
            {
                if (theme.GetRandomList(i) == config.Answer)
                {
                    p2 = i;
                    break;
                }
            }
            //计算积分
            if (p1Right)
            {
                // Up to question 10, a correct answer scores 15 − max(0, 10 − (OverTime − now)).
                // For example, with 7 seconds left the deduction is 3 and the score is 12; with 10
                // or more left it scores 15. From question 11 on, a correct answer scores a flat
                // 5.
                int now = DateMgr.Game.Now;
                int point = 10 - ((int)theme.OverTime - now);
                point = Math.Max(0, point);
                //以11题为分界
                int val = theme.QuestionIndex > 10 ? 5 : (15 - point);
                theme.Score += val;
                theme.DailyScore += val;
                theme.TotalScore += val;
            }
            else
            {
                //答错时前10题加5分
                if (!p1Right && theme.QuestionIndex <= 10)
                {
                    int val = 5;
                    theme.Score += val;
                    theme.DailyScore += val;
                    theme.TotalScore += val;
                }
            }
            //3.继续流程
            var ret = new DData();
            // A correct answer, or any answer within the first 10 questions, moves on to the next
            // question when TryContinue allows it. A wrong answer after question 10 settles the
            // run at once. "finish" and "bonus" are set only when TryBalance returns true.
            if (p1Right || theme.QuestionIndex <= 10)
            {
                //未结束
                if (theme.TryContinue(theme.QuestionIndex, ThemeQuestionPoolConfigCategory.Instance.GetMaxIndex(theme.ID)))
                {
                    ret.Set("continue", true);
                }
                else
                {
                    //结束
                    if (theme.TryBalance(false))
                    {
                        ret.Set("finish", true);
                        ret.Set("bonus", role.ExportBonus());
                    }
                }
            }
            else
            {
                //结束
                if (theme.TryBalance(false))
                {
                    ret.Set("finish", true);
                    ret.Set("bonus", role.ExportBonus());
                }
            }
            ret.Set("p1", p1Right);
            ret.Set("p2", p2);
            //4.索引++
            theme.QuestionIndex += 1;
            return ret;
        }

        /// <summary>
        /// Settles the quiz on request. The reply is empty when TryBalance returns false.
        /// </summary>
        public static async ETTask<DData> CMD_VALENTINE_QUESTION_BALANCE(this ThemeComponent self, Role role, DData args)
        {
            //0.获取信息
            ValentineQuestion theme = role.GetTheme<ValentineQuestion>(args.QueryInt("id", 0));
            //1.检查
            string err = CheckValentineQuestionBalance(self, role, theme);
            if (err != null)
            {
                return ResponseUtil.CommonError(err);
            }
            //2.结算
            var ret = new DData();
            if (theme.TryBalance(false))
            {
                ret.Set("finish", true);
                ret.Set("bonus", role.ExportBonus());
            }
            return ret;
        }
        #endregion
    }
}
