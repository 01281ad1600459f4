/*
 * Server-side request handlers for several timed event themes: a stacking purchase, a theme boss
 * with battle and sweep, a bingo-style puzzle board, a weighted draw, match betting, a rush draw
 * and a ranked rally match. Most handlers follow the same path: they look up the role's per-theme
 * state by the "id" argument, run a check helper that returns an error key or null/empty, then
 * spend currency or items, update the theme's counters and grant bonuses. Bonuses pile up on the
 * role and are returned through role.ExportBonus() in the response. Battle handlers register a
 * pending battle with a generated seed on the player, have the battle verified through
 * BattleHelper.QueryBattle, and only then apply the results. Rally match operations either run
 * locally or are forwarded to a zone server when the theme is a cross match.
 */
using System;
using System.Collections.Generic;
using ETModel;
using MongoDB.Bson;

namespace ETHotfix
{
	public static partial class ThemeComponentSystem
    {
        #region MidAutumnStack

        /// <summary>
        /// Buys extra stack attempts at a flat 50 diamonds each, so a "num" of 3 costs 150. The
        /// check runs before any spending, so a rejected request changes nothing.
        /// </summary>
        public static async ETTask<DData> CMD_MID_AUTUMN_STACK_BUY_TIMES(this ThemeComponent self, Role role, DData args)
        {
            var theme = role.GetTheme<MidAutumnStack>(args.QueryInt("id"));
            int buyTimes = args.QueryInt("num");
            string result = CheckMidAutumnStackBuy(self, role, theme, buyTimes);
            if (result != null) return ResponseUtil.CommonError(result);
            // Diamonds are taken before BuyTimes is raised, and both happen only after the check
            // has passed.
            role.UseDiamond(buyTimes * 50, theme.GetConfig().Name);
            theme.BuyTimes += buyTimes;
            return ResponseUtil.Success;
        }

        #endregion

        #region ThemeBoss

        /// <summary>
        /// Applies boss state pushed from another server to this theme's handler. An unknown id
        /// gives a null handler, and the message is then ignored.
        /// </summary>
        public static async ETTask MSG_CS2G_THEME_BOSS_SYNC(this ThemeComponent self, DData args)
        {
            self.GetHandler<Theme_ThemeBoss>(args.QueryInt("id"))?.Import(args);
            await ETTask.CompletedTask;
        }

        /// <summary>
        /// Runs one verified boss battle, records its damage and step, and grants the stacked step
        /// rewards. Anniversary-game themes take their own path after verification and skip the
        /// damage bookkeeping below.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_BOSS_BATTLE(this ThemeComponent self, Role role, DData args)
        {
            int id = args.QueryInt("id");
            Theme_ThemeBoss handler = self.GetHandler<Theme_ThemeBoss>(id);
            if (handler == null) return ResponseUtil.CommonError("Data_Error");
            ThemeBoss theme = role.GetTheme<ThemeBoss>(id);
            // A missing theme and a closed theme both end here with "Activity_Over", because the
            // null-propagated bool defaults to false.
            if (!(theme?.IsOpening()).GetValueOrDefault()) return ResponseUtil.CommonError("Activity_Over");
            // false marks a real battle rather than a sweep; CMD_THEME_BOSS_SWEEP passes true to
            // the same check.
            string result = handler.CheckChallenge(theme, false);
            if (!string.IsNullOrEmpty(result)) return ResponseUtil.CommonError(result);

            Player player = role.Player;
            long seed = IdGenerater.GenerateId();
            BattleType battleType = BattleType.ThemeBoss;
            // The battle is registered with its seed before verification; the seed is sent back to
            // the client in fData.
            player.AddBattle(battleType, seed);
            // Any positive VIP damage bonus is passed to the battle query as "tDam", and "tVip"
            // records whether it was positive.
            Fix64 vipDamage = theme.GetThemeBossVipDamage();
            var isVip = vipDamage > Fix64.zero;
            args.SetFix64("tDam", vipDamage);
            args.SetBoolean("tVip", isVip);
            DData logResult = await BattleHelper.QueryBattle(battleType, player, args, BattleCheckKind.Battle);
            if (!ErrType.IsSuccess(logResult)) return logResult;
            DData resultDb = logResult.QueryData("resultDb");
            DData logDb = logResult.QueryData("logDb");
            // checkStep and checkDamage come from the verified log, not from the client, and drive
            // both records and rewards.
            int step = logDb.QueryInt("checkStep");
            long damage = logDb.QueryLong("checkDamage");
            player.RemoveBattle(battleType);
            if (theme is AnniversaryGame aniTheme)   // 周年活动
            {
                // The anniversary handler receives the verified damage, step, seed and result and
                // builds the whole response. A success also adds 1 to theme progress 121.
                DData aniResult = await ((Theme_AnniversaryGame)handler).DoChallengeAsync(role, aniTheme, damage, step, seed, resultDb);
                if (ErrType.IsSuccess(aniResult)) role.AddThemeProg(121, 1);
                return aniResult;
            }
            // Damage goes to the shared boss through the handler first. If that fails, the role's
            // theme counters stay untouched.
            DData result2 = await handler.AddDamageAsync(role, damage);
            if (!ErrType.IsSuccess(result2)) return result2;
            theme.BattleUse++;
            theme.AccuDamage += damage;
            // ProgValue mirrors the running damage total, converted from long to int by
            // MathUtil.Long2Int.
            theme.ProgValue = MathUtil.Long2Int(theme.AccuDamage);
            // Only a strictly higher damage counts as a new record. Equal damage neither replaces
            // BossDamage nor touches the rank.
            bool isNewRecord = theme.BossDamage < damage;
            if (isNewRecord)
            {
                theme.BossDamage = damage;
                TryInsertRank(self, role, theme, damage, handler.RankDate);
            }

            // BossStep keeps the best step reached. Sweeps use it later to decide how many step
            // rewards to pay.
            if (theme.BossStep < step) theme.BossStep = step;

            // 发放奖励
            for (int i = 1; i <= step; i++)
            {
                // Every step from 1 up to the reached step pays out, so reaching step 3 grants the
                // rewards of steps 1, 2 and 3. The loop stops at the first step with no config.
                ADailyBossConfig config = ThemeBossConfigCategory.Instance.GetConfig(id, i);
                if (config == null) break;
                int[] rewards = config.Reward;
                // Reward is a flat array of (item, count) pairs. A four-element array {a, x, b, y}
                // grants x of a and y of b.
                for (int j = 0; j < rewards.Length; j += 2)
                {
                    role.GiveBonus(rewards[j], rewards[j + 1], "活动Boss");
                }
            }
            DData fData = new DData("bonus", role.ExportBonus());
            fData.SetLong("seed", seed);
            fData.Set("resultDb", resultDb);
            // "isNewRecord" is written only when true, so clients must treat a missing key as
            // false.
            if (isNewRecord) fData.SetBoolean("isNewRecord", isNewRecord);

            DA.LogThemeBoss(player.Role, handler, 500, new DData("damage", damage));
            return fData;
        }

        /// <summary>
        /// Repeats the best recorded run without fighting: it adds BossDamage again and grants
        /// rewards for BossStep steps. The result is the same as replaying the best battle.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_BOSS_SWEEP(this ThemeComponent self, Role role, DData args)
        {
            int id = args.QueryInt("id");
            Theme_ThemeBoss handler = self.GetHandler<Theme_ThemeBoss>(id);
            if (handler == null) return ResponseUtil.CommonError("Data_Error");
            ThemeBoss theme = role.GetTheme<ThemeBoss>(id);
            if (!(theme?.IsOpening()).GetValueOrDefault()) return ResponseUtil.CommonError("Activity_Over");
            // true tells the shared challenge check that this is a sweep.
            string result = handler.CheckChallenge(theme, true);
            if (!string.IsNullOrEmpty(result)) return ResponseUtil.CommonError(result);
            // 周年活动
            if (theme is AnniversaryGame aniTheme)
            {
                // Anniversary themes sweep through their own handler, with the same 121 progress
                // bump on success as a battle.
                DData aniResult = await ((Theme_AnniversaryGame)handler).DoSweepAsync(role, aniTheme);
                if (ErrType.IsSuccess(aniResult)) role.AddThemeProg(121, 1);
                return aniResult;
            }
            DData result2 = await handler.AddDamageAsync(role, theme.BossDamage);
            if (!ErrType.IsSuccess(result2)) return result2;
            theme.BattleUse++;
            // A sweep adds the stored best damage, so two sweeps with BossDamage 1000 raise
            // AccuDamage by 2000.
            theme.AccuDamage += theme.BossDamage;
            theme.ProgValue = MathUtil.Long2Int(theme.AccuDamage);

            // 发放奖励
            for (int i = 1; i <= theme.BossStep; i++)
            {
                ADailyBossConfig config = ThemeBossConfigCategory.Instance.GetConfig(id, i);
                if (config == null) break;
                int[] rewards = config.Reward;
                for (int j = 0; j < rewards.Length; j += 2)
                {
                    role.GiveBonus(rewards[j], rewards[j + 1], "活动Boss");
                }
            }

            DA.LogThemeBoss(role, handler, 501, null);
            return await ResponseUtil.SuccessTask();
        }

        /// <summary>
        /// Claims the boss rewards through the handler. The role's theme must be open, and the
        /// handler must be open as well, which gives a separate "Activity_Expired" error.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_BOSS_RECEIVE(this ThemeComponent self, Role role, DData args)
        {
            int id = args.QueryInt("id");
            bool isFill = args.QueryBoolean("isFill");
            ThemeBoss theme = role.GetTheme<ThemeBoss>(id);
            if (!(theme?.IsOpening()).GetValueOrDefault()) return ResponseUtil.CommonError("Activity_Over");
            Theme_ThemeBoss handler = self.GetHandler<Theme_ThemeBoss>(id);
            if (!(handler?.IsOpening()).GetValueOrDefault()) return ResponseUtil.CommonError("Activity_Expired");
            // A fill request is refused while ReceiveStep is still 0.
            if (isFill && theme.ReceiveStep == 0) return ResponseUtil.CommonError("Data_Error");
            string result = handler.ReceiveAllReward(role, theme, isFill);
            if (!string.IsNullOrEmpty(result)) return ResponseUtil.CommonError(result);
            return await ResponseUtil.SuccessTask();
        }

        /// <summary>
        /// Asks the handler to push its current boss state to this role. An unknown id is ignored
        /// and still answers success.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_BOSS_SYNC(this ThemeComponent self, Role role, DData args)
        {
            self.GetHandler<Theme_ThemeBoss>(args.QueryInt("id"))?.SyncRole(role);
            return await ResponseUtil.SuccessTask();
        }

        #endregion

        #region RallyPuzzle

        /// <summary>
        /// Spends 100 of the theme item to reveal one of 25 puzzle slots at random. It then pays
        /// the slot's own bonus, each completed line through it, and a final bonus once all 25 are
        /// revealed.
        /// </summary>
        public static async ETTask<DData> CMD_RALLY_PUZZLE(this ThemeComponent self, Role role, DData args)
        {
            RallyPuzzle theme = role.GetTheme<RallyPuzzle>(args.QueryInt("id"));
            string result = CheckRallyPuzzle(self, role, theme);
            if (result != null) return ResponseUtil.CommonError(result);

            ThemesConfig config = theme.GetConfig();
            role.CostItem(config.GetItem(), 100, config.Name);

            IThemeHandler handler = self.GetHandler(theme.ID);
            DData resultData = new DData();
            // The board has 25 slots, numbered 1 to 25 as the loop bounds show.
            int BONUS_NUM = 25;

            // freeNum counts the slots not yet bonused, and randomNo is drawn from 0 to freeNum-1.
            int freeNum = BONUS_NUM - Theme.BonusFlag.TotalTrue(theme, BONUS_NUM);
            int randomNo = RandomX.I.Next(freeNum);
            // The pick starts at FirstUnBonus's slot, and randomNo says how many further free
            // slots to skip. With free slots 4, 7 and 9 starting at 4, a randomNo of 0 picks 4, 1
            // picks 7 and 2 picks 9.
            int index = theme.FirstUnBonus(BONUS_NUM);
            if (randomNo > 0)
            {
                for (int i = index + 1; i <= BONUS_NUM; i++)
                {
                    if (!theme.IsBonused(i))
                    {
                        index = i;
                        // Each free slot passed uses up one step of randomNo, and the loop stops
                        // on the slot where it reaches zero.
                        if (--randomNo <= 0) break;
                    }
                }
            }

            resultData.Set("no", index);
            handler.DoBonus(role, index);

            // The row, column and both diagonals through the chosen slot are each checked by
            // TryBonusGroup, so one reveal can finish several lines at once.
            TryBonusGroup(role, theme, handler, CommonConfig.RallyPuzzleRule.GetRow(index), index);
            TryBonusGroup(role, theme, handler, CommonConfig.RallyPuzzleRule.GetColumn(index), index);
            TryBonusGroup(role, theme, handler, CommonConfig.RallyPuzzleRule.GetDiagonal(index), index);
            TryBonusGroup(role, theme, handler, CommonConfig.RallyPuzzleRule.GetDiagonalX(index), index);

            // After the last free slot is revealed, the bonus numbered theme.GetMaxNo() is paid as
            // well.
            if (theme.TotalBonused(BONUS_NUM) >= BONUS_NUM) handler.DoBonus(role, theme.GetMaxNo());

            resultData.Set("bonus", role.ExportBonus());
            return resultData;
        }

        #endregion

        #region RallyDraw

        /// <summary>
        /// Stores the favoured entry number in ProgValue3 after the check. CMD_RALLY_DRAW later
        /// uses it to pick which rank entry gets the draw score.
        /// </summary>
        public static async ETTask<DData> CMD_RALLY_DRAW_SET_FAVOR(this ThemeComponent self, Role role, DData args)
        {
            RallyDraw theme = role.GetTheme<RallyDraw>(args.QueryInt("id"));
            int favorNo = args.QueryInt("no");
            string result = CheckRallyDrawFavor(self, role, theme, favorNo);
            if (result != null) return ResponseUtil.CommonError(result);
            theme.ProgValue3 = favorNo;
            return ResponseUtil.Success;
        }

        /// <summary>
        /// Performs num draws through DoDraw with the shared extra-item table, then credits the
        /// favoured entry's rank score.
        /// </summary>
        public static async ETTask<DData> CMD_RALLY_DRAW(this ThemeComponent self, Role role, DData args)
        {
            RallyDraw theme = role.GetTheme<RallyDraw>(args.QueryInt("id"));
            int num = args.QueryInt("num");
            string result = CheckRallyDraw(self, role, theme, num);
            if (result != null) return ResponseUtil.CommonError(result);
            // Grand prize details are collected only when the client asks for them, and the
            // response then wraps the bonus under "bonus".
            DData grandPrizeItems = args.QueryBoolean("withGrandPrizeInfo") ? new DData() : null;
            bool flag = await DoDraw(self, role, theme, num, CommonConfig.RallyDrawExtraItems, 0, 1, false, grandPrizeItems);
            if (!flag) return ResponseUtil.CommonError("Data_Error");
            
            int favorNo = theme.ProgValue3;
            // Each draw adds 10 points, so 5 draws add 50 to the rank keyed by the favoured number
            // in rank 1998. If no favour is set, ProgValue3 is still passed as stored.
            TryIncrementRankScore(self, 1998, theme.ID, RankConfig.ToRankGuid(favorNo, 1000), num * 10, theme.StartTime);
            DData resultData = role.ExportBonus();
            return grandPrizeItems == null ? resultData : new DData("bonus", resultData, "grandPrizeItems", grandPrizeItems);
        }
        #endregion

        #region RallyRush
        /// <summary>
        /// Toggles a bet on one match round: with no bet it places one and uses a coin, with an
        /// existing bet it cancels it and refunds a coin.
        /// </summary>
        public static async ETTask<DData> CMD_RALLY_RUSH_BET(this ThemeComponent self, Role role, DData args)
        {
            int id = args.QueryInt("id");
            RallyRush theme = role.GetTheme<RallyRush>(id);
            Theme_RallyRush handler = self.GetHandler<Theme_RallyRush>(id);
            // Betting requires a running handler timer, which the check also receives.
            if (handler == null || handler.Timer == null) return ResponseUtil.CommonError("Data_Error");
            int matchNo = args.QueryInt("no");
            int matchRound = args.QueryInt("round");
            string result = CheckRallyRushBet(self, role, theme, handler.Timer, matchRound, matchNo);
            if (result != null) return ResponseUtil.CommonError(result);
            int betResult = theme.GetBetting(matchRound);
            if (betResult == 0)
            {
                theme.DailyTimes++;
                theme.SetBetting(matchRound, matchNo);
                // Ordinary coins are spent before senior coins.
                if (theme.BetCoin > 0) theme.BetCoin--;
                else if (theme.SeniorBetCoin > 0) theme.SeniorBetCoin--;
            }
            else
            {
                matchNo = 0;
                // When a cancel brings DailyTimes down to 6 or more, the refund goes to senior
                // coins, otherwise to ordinary coins. With DailyTimes at 8 before cancelling, it
                // drops to 7 and a senior coin comes back.
                theme.DailyTimes--;
                theme.SetBetting(matchRound, matchNo);
                if (theme.DailyTimes >= 6) theme.SeniorBetCoin++;
                else theme.BetCoin++;
            }

            RallyRushModule module = self.GetModule<RallyRushModule>("RallyRush");
            // The shared module gets the new bet, and 0 is sent when a bet was cancelled.
            ThemeModuleSystem.SetBetting(module, role, theme, matchRound, matchNo);
            return ResponseUtil.Success;
        }

        /// <summary>
        /// Returns one match seed when round is positive, or the whole seed list for the theme when
        /// round is 0 or below.
        /// </summary>
        public static async ETTask<DData> CMD_RALLY_RUSH_SEED(this ThemeComponent self, Role role, DData args)
        {
            int id = args.QueryInt("id");
            int round = args.QueryInt("round");
            RallyRushModule module = self.GetModule<RallyRushModule>("RallyRush");
            if (round > 0)
            {
                int seed = ThemeModuleSystem.GetMatchSeed(module, id, round);
                // Missing seeds are read as any value of 0 or less.
                if (seed <= 0) return ResponseUtil.CommonError("Data_Error");
                return new DData("seed", seed);
            }
            else
            {
                var seedList = ThemeModuleSystem.GetMatchSeed(module, id);
                return new DData("list", seedList);
            }
        }
        #endregion

        #region RallyPuzzle2
        /// <summary>
        /// Sells puzzle items at one diamond each, so num 10 costs 10 diamonds and grants 10 of the
        /// theme item that CMD_RALLY_PUZZLE uses.
        /// </summary>
        public static async ETTask<DData> CMD_RALLY_BUY_PUZZLE(this ThemeComponent self, Role role, DData args)
        {
            RallyPuzzle theme = role.GetTheme<RallyPuzzle>(args.QueryInt("id"));
            int num = args.QueryInt("num");
            string result = CheckBuyPuzzle(self, role, theme, num);
            if (result != null) return ResponseUtil.CommonError(result);

            ThemesConfig config = theme.GetConfig();
            role.UseDiamond(num, config.Name);
            role.GiveBonus(config.GetItem(), num, config.Name);
            return ResponseUtil.Success;
        }
        #endregion

        #region ThemeRush
        /// <summary>
        /// Uses rush items in batches of exactly 1 or 10. Each use adds progress and rolls one
        /// weighted castle reward.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_RUSH_USE(this ThemeComponent self, Role role, DData args)
        {
            int num = args.QueryInt("num");
            switch (num)
            {
                case 1:
                case 10:
                    Theme theme = role.GetTheme(args.QueryInt("id"));
                    string result = CheckRushUse(self, role, theme, num);
                    if (result != null) return ResponseUtil.CommonError(result);

                    ThemesConfig config = theme.GetConfig();
                    string itemName = config.Name;
                    role.Cost(config.GetItem(), num, itemName);

                    // The role's own progress rises by num, while the shared ThemeRush module
                    // receives num × 10, so a batch of 10 adds 100 there.
                    theme.ProgValue += num;
                    role.AddThemeProg(14, num);
                    ThemeRushModule module = self.GetModule<ThemeRushModule>("ThemeRush");
                    ThemeRushModuleSystem.AddProgress(module, theme, num * 10);

                    List<CastleRushConfig> castles = CastleRushConfigCategory.Instance.GetGroup(config.GroupId);
                    // Each used item gets an independent weighted pick from the group's castles. A
                    // null pick grants nothing for that roll.
                    while (num > 0)
                    {
                        CastleRushConfig selected = RandomX.I.Select(castles, v => v.Weight);
                        if (selected != null) role.GiveBonus(selected.GetFirstBonus(), itemName);
                        num--;
                    }
                    return new DData("bonus", role.ExportBonus());
                default:
                    return ResponseUtil.CommonError("");
            }
        }

        #endregion

        #region RallyMatch

        /// <summary>
        /// Lists the match roles, forwarded to the zone server for cross matches or read locally
        /// otherwise.
        /// </summary>
        public static async ETTask<DData> CMD_RALLY_MATCH_ROLES(this ThemeComponent self, Role role, DData args)
        {
            int themeId = args.QueryInt("id");
            RallyMatch theme = role.GetTheme<RallyMatch>(themeId);
            if (theme == null || !theme.IsOpening()) return ResponseUtil.CommonError("Activity_Over");
            if (theme.IsCrossMatch())
            {
                return await Api.Zone.SendZone(theme.StartTime, (ushort)12001, args);
            }
            else
            {
                return await GetRallyMatchRoles(self, themeId);
            }
        }

        /// <summary>
        /// Buys weaken points for one round and rank slot, paid in diamonds or with item 1430, and
        /// never past the slot's configured maximum.
        /// </summary>
        public static async ETTask<DData> CMD_RALLY_MATCH_WEAK(this ThemeComponent self, Role role, DData args)
        {
            RallyMatch theme = role.GetTheme<RallyMatch>(args.QueryInt("id"));
            int num = args.QueryInt("num");
            int rankShort = args.QueryInt("rank");
            int round = args.QueryInt("round");
            bool isDiamond = args.QueryBoolean("diamond");
            if (theme == null || !theme.IsOpening()) return ResponseUtil.CommonError("Activity_Over");
            if (num <= 0) return ResponseUtil.CommonError("Data_Error");
            int lastNum = theme.GetWeaken(round, rankShort);
            ThemeConfigCategory categoryConfig = theme.GetConfig().GetCategory();
            ThemeConfig config = categoryConfig.GetConfig(round);
            // The cap is read from the round's config under the key "Rank" followed by the rank
            // number.
            int weakenMax = config.QueryInt($"Rank{rankShort}");
            if (lastNum >= weakenMax) return ResponseUtil.CommonError("Rally_Match_Weaken");
            // A request is trimmed to the room left: with a cap of 5, 3 already bought and num 4,
            // only 2 are bought.
            num = Math.Min(num, weakenMax - lastNum); // 保证不超过上限
            if (isDiamond)
            {
                int diamond = 0;
                // Diamond prices rise with the lifetime purchase counter "wt": with wt at 3 and
                // num 2 the cost is GetWeakenCost(3) + GetWeakenCost(4), and wt becomes 5.
                for (int i = 0; i < num; i++) diamond += theme.GetWeakenCost(theme.GetInt("wt") + i);
                if (!role.CheckDiamond(diamond)) return ResponseUtil.CommonError("NotEnough_Diamond");
                int tempNum = theme.GetInt("wt");
                theme.SetInt("wt", tempNum + num);
                role.UseDiamond(diamond, theme.GetConfig().Name);
            }
            else
            {
                // Item payment costs one 1430 per weaken point and does not move the "wt" counter.
                if (!role.Player.Role.CheckCost(1430, num)) return ResponseUtil.CommonError("NotEnough_Item");
                role.CostItem(1430, num, theme.GetConfig().Name);
            }
            theme.AddWeaken(round, rankShort, num);
            return await ResponseUtil.SuccessTask();
        }

        /// <summary>
        /// Fetches an opponent team and registers a pending rally battle that stores it.
        /// CMD_RALLY_MATCH_CHALLENGE later reads that opponent back through GetBattleEnemy, so this
        /// call must come first.
        /// </summary>
        public static async ETTask<DData> CMD_RALLY_MATCH_OPPONENT(this ThemeComponent self, Role role, DData args)
        {
            RallyMatch theme = role.GetTheme<RallyMatch>(args.QueryInt("id"));
            if (theme == null || !theme.IsOpening()) return ResponseUtil.CommonError("Activity_Expired");
            int round = args.QueryInt("round");
            int no = args.QueryInt("no");
            RallyMatchChapterConfig config = RallyMatchChapterConfigCategory.Instance.GetConfig(no, round) as RallyMatchChapterConfig;
            // Chapters with no stars are diamond challenges. Here the diamonds are only checked;
            // they are spent when the challenge succeeds.
            if (config.Star <= 0 && !role.CheckDiamond(theme.GetChallengeCost())) return ResponseUtil.CommonError("NotEnough_Diamond");
            DData result = theme.IsCrossMatch()
                ? await Api.Zone.SendZone(theme.StartTime, (ushort)12002, args)
                : await RallyMatchRoleTeam(self, theme.ID, args.QueryInt("rank"));
            if (ErrType.IsSuccess(result))
            {
                long seed = IdGenerater.GenerateId();
                DData opponent = result.QueryData("opponent");
                // The seed is generated only when the opponent lookup succeeded, and it is
                // returned to the client with the result.
                role.Player.AddBattle(BattleType.RallyMatch, seed, opponent, false);
                result.Add("seed", seed);
            }
            return result;
        }

        /// <summary>
        /// Verifies a rally battle against the opponent stored by CMD_RALLY_MATCH_OPPONENT, settles
        /// it, updates the challenge counters and charges diamonds for star-less chapters.
        /// </summary>
        public static async ETTask<DData> CMD_RALLY_MATCH_CHALLENGE(this ThemeComponent self, Role role, DData args)
        {
            int id = args.QueryInt("id"), round = args.QueryInt("round"), rank = args.QueryInt("rank"), no = args.QueryInt("no");
            RallyMatch theme = role.GetTheme<RallyMatch>(id);
            if (!(theme?.IsOpening()).GetValueOrDefault()) return ResponseUtil.CommonError("Activity_Over");
            RallyMatchChapterConfig cfg = RallyMatchChapterConfigCategory.Instance.GetConfig(no, round) as RallyMatchChapterConfig;
            if (cfg.Star <= 0 && !role.CheckDiamond(theme.GetChallengeCost())) return ResponseUtil.CommonError("NotEnough_Diamond");
            BattleType battleType = BattleType.RallyMatch;
            Player player = role.Player;
            DData playerTeamDb = player.GetTeamDb(TeamType.MainTeam);
            DData enemyTeamDb = player.GetBattleEnemy(battleType);
            args.Set("team", playerTeamDb);
            // Weaken points apply only to star chapters; diamond challenges fight at 0.
            args.Set("weaken", cfg.Star > 0 ? theme.GetWeaken(round, rank) : 0);
            DData temp = await BattleHelper.QueryBattle(battleType, player, args, BattleCheckKind.Battle);
            if (!temp.IsSuccess()) return temp;
            DData resultDb = temp.QueryData("resultDb");
            DData logDb = temp.QueryData("logDb");
            // When the verified log has no "stat", the client's stat from args is used instead.
            if (logDb.QueryData("stat") == null) logDb.SetData("stat", args.QueryData("stat"));
            bool isWin = logDb.QueryBoolean("iswin");
            long opponentGuid = enemyTeamDb.QueryLong("ActorId");
            BattleResult resultInfo = await BattleResult.GetRallyMatchBattleResult(player.Guid, opponentGuid.UID(), round, no, isWin);
            logDb.Set("RallyMatch", resultInfo);
            // Settlement runs before any counter or diamond change, so a failed settlement leaves
            // the theme untouched.
            DData result = await BalanceBattle(role, isWin, theme, round, no, rank, logDb);
            if (!result.IsSuccess()) return result ?? ResponseUtil.CommonError("Data_Error");
            result.Set("logDb", temp);
            result.Set("id", id);
            // On a win with team checking enabled, the team and the battle version go back to the
            // client.
            if (isWin && Define.CheckTeam) 
            {
                result.Set("team", playerTeamDb);
                result.Set("sver", BattleMgr.FVersion);
            }
            theme.ProgValue += 1;    // 挑战次数
            theme.ProgValue2 += 1;   // 记分赛挑战次数
            if (isWin) theme.ProgValue3 += 1;   // 记分赛通关次数
            if (cfg.Star <= 0)  // 钻石挑战
            {
                role.UseDiamond(theme.GetChallengeCost(), theme.GetConfig().Name);
                theme.JoinTimes++;
            }
            player.RemoveBattle(BattleType.RallyMatch);
            return result;
        }

        /// <summary>
        /// Settles a verified rally battle. A star chapter win records its star count for the round
        /// and rank. A diamond chapter win first replaces the opponent and then records 5 stars. A
        /// loss records nothing in either case.
        /// </summary>
        private static async ETTask<DData> BalanceBattle(Role role, bool isWin, RallyMatch theme, int round, int no, int rank, DData logDb)
        {
            RallyMatchChapterConfigCategory category = theme.GetConfig().GetCategory2<RallyMatchChapterConfigCategory>();
            Dictionary<int, ThemeConfig> configs = category.GetConfigs(round);
            // The chapter must exist among the round's configs, or the result is "Data_Error".
            if (!configs.TryGetValue(no, out ThemeConfig config2)) return ResponseUtil.CommonError("Data_Error");
            RallyMatchChapterConfig config = config2 as RallyMatchChapterConfig;
            if (config.Star > 0)
            {
                if (isWin) theme.SetArena(round, rank, config.Star);
            }
            else
            {
                DData enemyTeamDb = role.Player.GetBattleEnemy(BattleType.RallyMatch);
                long opponentGuid = enemyTeamDb.QueryLong("ActorId");
                if (isWin)
                {
                    // A diamond challenge win sends the win with both guids as a replacement
                    // request, locally or across servers, and then records 5 stars.
                    DData rd = new DData();
                    rd.Set("rank", rank);
                    rd.Set("id", theme.ID);
                    rd.Set("guid", role.Guid);
                    rd.Set("opponent", opponentGuid);
                    DData temp = null;
                    if (theme.IsCrossMatch())
                    {
                        temp = await Api.Zone.SendZone(theme.StartTime, (ushort)12003, rd);
                    }
                    else
                    {
                        temp = await RallyMatchReplacePlayer(SingleComponent<ThemeComponent>.Instance, rd);
                    }
                    // A failed replacement returns its error and records nothing.
                    if (!temp.IsSuccess()) return temp;
                    theme.SetArena(round, rank, 5);
                }
            }
            DData result = new DData();
            result.Set("isWin", isWin);
            result.Set("round", round);
            result.Set("rank", rank);
            result.Set("no", no);
            return result;
        }

        /// <summary>
        /// Claims every star box of a round whose star threshold the role has reached, in one
        /// request.
        /// </summary>
        public static async ETTask<DData> CMD_RALLY_MATCH_STARBOX(this ThemeComponent self, Role role, DData args)
        {
            int id = args.QueryInt("id");
            int no = args.QueryInt("no");
            int round = args.QueryInt("round");
            RallyMatch theme = role.GetTheme<RallyMatch>(id);
            if (theme == null || !theme.IsOpening()) return ResponseUtil.CommonError("Activity_Over");
            int star = theme.GetMatchRoundStar(round);
            RallyMatchBoxConfigCategory category = theme.GetConfig().GetCategory3<RallyMatchBoxConfigCategory>();
            foreach (KeyValuePair<int, ThemeConfig> pair in category.GetConfigs(round))
            {
                // Boxes above the round's star total or already bonused are skipped. Marking each
                // box bonused after paying it stops it from being paid twice.
                if (star < (pair.Value as RallyMatchBoxConfig).Star || theme.IsBonused(pair.Value.Id)) continue;
                var bonusInfos = pair.Value.GetBonusInfos();
                role.GiveBonus(bonusInfos, theme.GetConfig().Name, 0);
                theme.SetBonused(pair.Value.Id, true);
            }
            return await ResponseUtil.SuccessTask();
        }

        /// <summary>
        /// Returns the role's own match rank. For cross matches the role's guid is added to args so
        /// the zone server can find it.
        /// </summary>
        public static async ETTask<DData> CMD_RALLY_MATCH_SELFRANK(this ThemeComponent self, Role role, DData args)
        {
            int id = args.QueryInt("id");
            RallyMatch theme = role.GetTheme<RallyMatch>(id);
            if (theme == null || !theme.IsOpening()) return ResponseUtil.CommonError("Activity_Over");
            if (theme.IsCrossMatch())
            {
                args.Add("guid", role.Guid);
                return await Api.Zone.SendZone(theme.StartTime, (ushort)12004, args);
            }
            else
            {
                return await GetRallyMatchPlayerRank(self, id, role.Guid.UID());
            }
        }

        /// <summary>
        /// Returns match model data from the zone server for cross matches, otherwise from local
        /// state.
        /// </summary>
        public static async ETTask<DData> CMD_RALLY_MATCH_MODEL(this ThemeComponent self, Role role, DData args)
        {
            int id = args.QueryInt("id");
            RallyMatch theme = role.GetTheme<RallyMatch>(id);
            if (theme == null || !theme.IsOpening()) return ResponseUtil.CommonError("Activity_Over");
            if (theme.IsCrossMatch())
            {
                return await Api.Zone.SendZone(theme.StartTime, (ushort)12005, args);
            }
            else
            {
                return await GetRallyMatchModel(self, id);
            }
        }

        #endregion
    }
}
