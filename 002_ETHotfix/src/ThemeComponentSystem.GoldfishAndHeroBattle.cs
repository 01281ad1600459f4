/*
 * Handles client commands for several timed theme activities: a seeded score mini game, a
 * divination and a draw, a boss relay battle, a chain of hero chapter battles, display conditions,
 * wish selection and a dodgeball game. Each handler reads its arguments and fetches the role's
 * theme instance. It then runs a Check* helper that returns an error key or null, changes theme
 * counters and role resources, and answers with a DData or ResponseUtil.CommonError. Battle flows
 * share state through role.Player: the start command registers a battle under a generated seed,
 * the jump command must send that seed back, and the balance command verifies the battle record
 * before RemoveBattle. The mini games keep their seed on the theme instead and reset it to 0 when
 * a result is submitted, so each seed is accepted once.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static partial class ThemeComponentSystem
    {
        #region 南瓜小金鱼
        /// <summary>
        /// Starts a run. After CheckGoldfishStart passes, the play is counted and a new seed is
        /// stored on the theme, and the client must echo that seed to the finish command. A second
        /// start overwrites the seed, so only the most recent run can be finished.
        /// </summary>
        public static async ETTask<DData> CMD_GOLDFISH_START(this ThemeComponent self, Role role, DData args)
        {
            var id = args.QueryInt("id", 0);
            var theme = role.GetTheme<Goldfish>(id);
            var chk = CheckGoldfishStart(self, role, theme);
            if (chk != null)
            {
                return ResponseUtil.CommonError(chk);
            }
            // JoinTimes rises when the run starts, not when it is scored, so a run that is never
            // finished still counts as joined.
            theme.JoinTimes++;
            theme.Seed = IdGenerater.GenerateId();
            return new DData("seed", theme.Seed);
        }
        /// <summary>
        /// Buys extra plays at 50 diamonds each: num 3 costs 150 diamonds and adds 3 to BuyTimes.
        /// CheckGoldfishBuy runs before anything is spent, so a rejected request changes nothing.
        /// </summary>
        public static async ETTask<DData> CMD_GOLDFISH_BUY(this ThemeComponent self, Role role, DData args)
        {
            var id = args.QueryInt("id", 0);
            var theme = role.GetTheme<Goldfish>(id);
            var num = args.QueryInt("num", 0);
            var chk = CheckGoldfishBuy(self, role, theme, num);
            if (chk != null)
            {
                return ResponseUtil.CommonError(chk);
            }
            // The theme config's Name is passed as the spending reason. The diamonds are taken
            // before BuyTimes grows.
            role.UseDiamond(50 * num, theme.GetConfig().Name);
            theme.BuyTimes += num;
            return ResponseUtil.Success;

        }
        /// <summary>
        /// Settles a run without playing it. The same start check applies, and the theme also needs
        /// at least 3 committed runs in TotalTimes plus a score range with at least two entries in
        /// CommonConfig.GoldfishAutoScore. The settlement goes through CommitGoldfishScore with a
        /// fixed time of 60 seconds.
        /// </summary>
        public static async ETTask<DData> CMD_GOLDFISH_AUTO(this ThemeComponent self, Role role, DData args)
        {
            var id = args.QueryInt("id", 0);
            var theme = role.GetTheme<Goldfish>(id);
            var chk = CheckGoldfishStart(self, role, theme);
            if (chk != null)
            {
                return ResponseUtil.CommonError(chk);
            }
            if (theme.TotalTimes < 3 || CommonConfig.GoldfishAutoScore.Length < 2)
            {
                return ResponseUtil.CommonError("Data_Error");
            }
            // The score is drawn from RandomX between the first two configured values. With time
            // 60 the rank tie-break is 9999 - 600 = 9399.
            var score = RandomX.I.Next(CommonConfig.GoldfishAutoScore[0], CommonConfig.GoldfishAutoScore[1]);
            theme.JoinTimes++;
            var result = await CommitGoldfishScore(self, role, theme, score, 60f);
            return result;
        }
        /// <summary>
        /// Submits a played run. The theme must exist and not be expired, and the seed must be
        /// positive and equal to the one issued by the start command.
        /// </summary>
        public static async ETTask<DData> CMD_GOLDFISH_FINISH(this ThemeComponent self, Role role, DData args)
        {
            var id = args.QueryInt("id", 0);
            var theme = role.GetTheme<Goldfish>(id);
            if (theme == null || theme.IsExpired())
            {
                return ResponseUtil.CommonError("Activity_Over");
            }
            var seed = args.QueryLong("seed", 0);
            if (seed <= 0 || seed != theme.Seed)
            {
                return ResponseUtil.CommonError("Data_Error");
            }
            // The seed is cleared before the result is checked, so even a rejected submission uses
            // it up and the client has to start again.
            theme.Seed = 0;
            var score = args.QueryInt("score", 0);
            var time = args.QueryFloat("time", 0f);
            // CheckGoldfishFinish receives the client's score, time, "nums" array and abandon
            // flag. Any non-null return rejects the submission without recording anything.
            var chk = CheckGoldfishFinish(score, time, args.QueryIntArray("nums"), args.QueryBoolean("abandon"));
            if (chk != null)
            {
                return ResponseUtil.CommonError(chk);
            }
            var result = await CommitGoldfishScore(self, role, theme, score, time);
            return result;
        }
        /// <summary>
        /// Records a finished run for both the finish and auto commands. It updates the run
        /// counters and running score totals, keeps the best score with its time, and updates the
        /// rank entry when the encoded rank value improves.
        /// </summary>
        private static async ETTask<DData> CommitGoldfishScore(ThemeComponent self, Role role, Goldfish theme, int score, float time)
        {
            // isNew is taken before MaxScore is overwritten. A score equal to the current best is
            // not new and does not replace the cached time.
            var isNew = score > theme.MaxScore;
            theme.Seed = 0;
            theme.TotalTimes++;
            theme.DailyScore += score;
            theme.TotalScore += score;
            if (isNew)
            {
                theme.MaxScore = score;
                // Cache is replaced by a new DData that holds only the time of the best-scoring
                // run.
                theme.Cache = new DData("time", time);
            }
            // Packs score and speed into one value: score × 10000 plus 9999 minus the time in
            // tenths of a second, capped at 9999. For score 120 and time 45.37 the tenths are 453,
            // giving 1,200,000 + 9,546 = 1,209,546. At equal scores the faster run ranks higher,
            // and times of 999.9 seconds or more add nothing. The 10000L literal keeps the product
            // in long arithmetic.
            var rankScore = score * 10000L + (9999 - Math.Min(9999, (int)(time * 10f)));
            // Only positive scores that beat the stored MaxRankScore reach the ranking, so
            // MaxRankScore only ever grows and the rank is written once per improvement.
            if (score > 0 && rankScore > theme.MaxRankScore)
            {
                theme.MaxRankScore = rankScore;
                await TryInsertRankAsync(self, role, theme, rankScore);
            }
            // Theme progress id 107 is advanced on every committed run, auto runs included.
            role.AddThemeProg(107);
            return new DData("score", score, "isNew", isNew, "time", time);

        }
        #endregion
        #region 万圣节第一活动
        /// <summary>
        /// Claims a divination bonus. The current ProgValue is copied into ProgValue2 and used as
        /// the bonus level. CheckBonus validates that level, and then the theme's handler grants
        /// the bonus through DoBonus. The copy into ProgValue2 happens before either check, so it
        /// stays even if the claim is rejected.
        /// </summary>
        public static async ETTask<DData> CMD_HALLOWEEN_DIVINATION(this ThemeComponent self, Role role, DData args)
        {
            int id = args.QueryInt("id", 0);
            Theme theme = role.GetTheme(id);
            if (theme == null || theme.IsExpired())
            {
                return ResponseUtil.CommonError("Activity_Over");
            }
            theme.ProgValue2 = theme.ProgValue;
            int level = theme.ProgValue2;
            string msg = CheckBonus(self, role, id, level);
            if (msg != null)
            {
                return ResponseUtil.CommonError(msg);
            }
            IThemeHandler handler = GetHandler(self, id);
            msg = handler.DoBonus(role, level);
            if (msg != null)
            {
                return ResponseUtil.CommonError(msg);
            }
            role.ExportBonus();
            return ResponseUtil.Success;
        }
        /// <summary>
        /// Performs num draws through the shared DoDraw with the extra item list from
        /// CommonConfig.HalloweenDrawExtraItems. Only after a successful draw is num added to
        /// ProgValue3 and to the daily draw record. The response carries the ranking entries around
        /// the role, the exported bonus and, when requested, the grand prize information.
        /// </summary>
        public static async ETTask<DData> CMD_HALLOWEEN_DRAW(this ThemeComponent self, Role role, DData args)
        {
            var theme = role.GetTheme<HalloweenDraw>(args.QueryInt("id", 0));
            var num = args.QueryInt("num", 0);
            string msg = CheckHalloweenDraw(self, role, theme, num);
            if (msg != null)
            {
                return ResponseUtil.CommonError(msg);
            }
            // grandPrizeItems stays null unless the client sets withGrandPrizeInfo. DoDraw
            // receives it to fill, and the response only includes it when it is non-null.
            var grandPrizeItems = args.QueryBoolean("withGrandPrizeInfo") ? new DData() : null;
            var result = await DoDraw(self, role, theme, num, CommonConfig.HalloweenDrawExtraItems, 0, 1, false, grandPrizeItems);
            if (!result)
            {
                return ResponseUtil.CommonError("Data_Error");
            }
            theme.ProgValue3 += num;
            role.AddDailyRecord(DailyRecordType.HalloweenDraw, num);
            // The ranking is read for the theme's rank type around the role's Guid, scoped by the
            // theme's StartTime.
            var rank = await Api.Rank.QueryAroundAsync(theme.GetConfig().RankType, theme.ID, role.Guid, 2, 1, theme.StartTime);
            var response = new DData("list", rank, "bonus", role.ExportBonus());
            if (grandPrizeItems != null)
            {
                response.Set("grandPrizeItems", grandPrizeItems);
            }
            return response;
        }
        public static async ETTask<DData> CMD_HALLOWEEN_DRAW_RANK(this ThemeComponent self, Role role, DData args)
        {
            return ResponseUtil.CommonError("Data_Error");
        }
        #endregion

        #region 永恒迷宫

        /// <summary>
        /// Buys relay attempts at 200 diamonds each, so num 2 costs 400. The theme-level buy check
        /// runs first because the join-time check reads theme.ID. Both checks must pass before any
        /// diamonds are spent.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_BOSS_RELAY_BUY(this ThemeComponent self, Role role, DData args)
        {
            var id = args.QueryInt("id", 0);
            var theme = role.GetTheme<BossRelayBattle>(id);
            var num = args.QueryInt("num", 0);
            var chk = CheckBossRelayBuy(self, role, theme, num);
            if (chk != null)
            {
                return ResponseUtil.CommonError(chk);
            }
            chk = self.CheckJoinTime(theme.ID);
            if (chk != null)
            {
                return ResponseUtil.CommonError(chk);
            }
            var config = theme.GetConfig();
            var diamond = num * 200;
            role.UseDiamond(diamond, config.Name);
            theme.BuyTimes += num;
            return ResponseUtil.Success;
        }
        /// <summary>
        /// Shared time-window check for the relay commands. It returns "Data_Error" when no rank
        /// handler is registered for the theme, "Activity_OutTime" when the handler's CheckRule
        /// fails, and null when the action may proceed.
        /// </summary>
        static string CheckJoinTime(this ThemeComponent self, int themeId)
        {
            var handler = self.GetRankHandler(themeId);
            if (handler == null)
            {
                return "Data_Error";
            }
            if (!handler.CheckRule())
            {
                return "Activity_OutTime";
            }
            return null;
        }
        /// <summary>
        /// Starts a relay battle. Every team configured for the theme must hold at least one hero,
        /// and this is checked across all teams before any battle state is written, so an empty
        /// team leaves no partial battle behind. The boss for the handler's current stage is then
        /// attached, and the seed is returned for the jump and balance commands.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_BOSS_RELAY_START(this ThemeComponent self, Role role, DData args)
        {
            var id = args.QueryInt("id", 0);
            var theme = role.GetTheme<BossRelayBattle>(id);
            var chk = CheckBossRelayBattle(self, role, theme);
            if (chk != null)
            {
                return ResponseUtil.CommonError(chk);
            }
            chk = self.CheckJoinTime(theme.ID);
            if (chk != null)
            {
                return ResponseUtil.CommonError(chk);
            }
            var seed = IdGenerater.GenerateId();
            var type = BattleType.BossRelay;
            var teams = RoleTeamConfigCategory.Instance.GetConfigsByTheme(theme.ID, false);
            foreach (var t in teams)
            {
                var c = role.GetTeam(t.Id);
                if (c == null || c.GetHerosCount() <= 0)
                {
                    return ResponseUtil.CommonError("Team_Cant_Empty");
                }
            }

            // The first configured team creates the battle record under the seed through
            // AddBattle, and each later team joins it on the player camp. AddBattleTeam depends on
            // the record that AddBattle creates.
            for (var i = 0; i < teams.Count; i++)
            {
                var team = teams[i];
                if (i == 0)
                {
                    role.Player.AddBattle(type, seed, team.TeamType);
                }
                else
                {
                    role.Player.AddBattleTeam(type, BattleCamp.Player, team.TeamType);
                }
            }
            // 本期的Boss：跳过与结算都打它
            var boss = theme.GetBossRiseBattleData(self.GetRankHandler(theme.ID).Stage);
            // The boss id and level are stored as battle fill data with the battle record.
            role.Player.AddBattleFills(type, new DData("boss", boss.BossId, "level", boss.Level));
            return new DData("seed", seed);
        }
        /// <summary>
        /// Skips a relay battle. The theme id comes from the "theme" key, and the seed must equal
        /// the one stored for the relay battle type. StartJumpBattle writes its output into
        /// response and returns a non-null DData only on failure, which is passed back unchanged.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_BOSS_RELAY_JUMP(this ThemeComponent self, Role role, DData args)
        {
            const BattleType btype = BattleType.BossRelay;

            var msg = self.CheckJoinTime(args.QueryInt("theme"));
            if (msg != null)
            {
                return role.Player.CommonError(btype, msg);
            }

            var seed = args.QueryLong("seed", 0);
            if (seed != role.Player.GetBattleSeed(btype))
            {
                return ResponseUtil.CommonError("Battle_NotMatch");
            }

            var response = new DData();

            var result = await BattleHelper.StartJumpBattle(btype, role.Player, args, response);
            if (result != null)
            {
                return result;
            }

            return response;
        }

        /// <summary>
        /// Settles a relay battle. After the theme and time checks, the battle data is taken from
        /// the stored jump result, or recomputed through QueryBattleAuto when there is no jump or
        /// no stored data. The client's isWin must match the computed "iswin". Only then is the
        /// battle removed, the play counted and the damage recorded.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_BOSS_RELAY_BALANCE(this ThemeComponent self, Role role, DData args)
        {
            var player = role.Player;
            const BattleType battleType = BattleType.BossRelay;
            var isWin = args.QueryBoolean("isWin");
            var theme = role.GetTheme<BossRelayBattle>(args.QueryInt("theme"));
            var msg = CheckBossRelayBattle(self, role, theme);
            if (msg != null)
            {
                return player.CommonError(battleType, msg);

            }
            msg = self.CheckJoinTime(theme.ID);
            if (msg != null)
            {
                return player.CommonError(battleType, msg);
            }

            var handler = self.GetRankHandler(theme.ID);
            var jump = args.QueryBoolean("isJump");
            var db = jump ? player.GetBattleDb(battleType) : null;
            if (db == null)
            {
                // The stage's boss pair is written into args, Item1 as the boss and Item2 as the
                // level, so the recomputed battle fights the same boss that the start command
                // attached.
                var config = theme.GetBossRiseBattleData(handler.Stage);
                args.SetInt("level", config.Item2);
                args.SetInt("boss", config.Item1);
                db = await BattleHelper.QueryBattleAuto(battleType, player, args, BattleCheckKind.Default);
                // A returned but unsuccessful result is sent back with its own error. A null
                // result falls through to "Battle_NotMatch" below.
                if (db != null && !db.IsSuccess())
                {
                    return player.CommonError(battleType, db);
                }
            }
            if (db == null || db.QueryBoolean("iswin") != isWin)
            {
                return player.CommonError(battleType, "Battle_NotMatch");
            }
            // The battle record is removed only after the result matches, so every earlier
            // rejection leaves it registered.
            player.RemoveBattle(battleType);
            theme.JoinTimes++;
            var damage = db.QueryLong("checkDamage");
            // LongProgValue2 holds the best damage. Only a strictly higher damage replaces it and
            // writes the rank entry for the handler's RankDate.
            if (damage > theme.LongProgValue2)
            {
                theme.LongProgValue2 = damage;
                await TryInsertRankAsync(self, role, theme, damage, handler.RankDate);

            }

            // ProgValue keeps the latest battle's damage, not the best, clamped into int range.
            // Damage of 3,000,000,000 is stored as 2,147,483,647.
            theme.ProgValue = damage >= int.MaxValue ? int.MaxValue : (int)damage;
            return ResponseUtil.Success;
        }
        #endregion


        #region 英雄玩法活动
        /// <summary>
        /// Starts a hero chapter battle. After CheckHeroBattle, the theme id, the chapter number
        /// and the drop chance are saved in role.Player.Other, where the balance command reads them
        /// back. The battle is registered with a new seed for the ThemeHero team, and the chapter
        /// and level are attached as fill data.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_HERO_BATTLE(this ThemeComponent self, Role role, DData args)
        {
            var id = args.QueryInt("id", 0);
            var theme = role.GetTheme<ThemeHeroPlay>(id);
            var no = args.QueryInt("no", 0);
            var chk = CheckHeroBattle(self, role, theme, no);
            if (chk != null)
            {
                return ResponseUtil.CommonError(chk);
            }
            // The drop chance is captured at battle start, so the balance uses this stored value
            // and not one recalculated at settlement.
            var dropItemProp = theme.GetDropItemProp();
            //开启战斗
            role.Player.Other.SetInt("ThemeHeroPlay", theme.ID);
            role.Player.Other.SetInt("ThemeHeroChapterConfig", no);
            role.Player.Other.SetInt("ThemeHeroDropConfig", dropItemProp);

            var seed = IdGenerater.GenerateId();
            var btype = BattleType.ThemeHero;
            var tc = theme.GetConfig();
            var chapterCategory = tc.GetCategory2<ThemeChapterConfigCategory>();
            var chapter = chapterCategory.GetConfig(no);
            // A chapter with PvpId above 0 switches to the PVP battle type. The jump and balance
            // commands derive the type the same way, so all three read the same battle record and
            // seed.
            var pvp = chapter != null && chapter.PvpId > 0;
            if (pvp)
            {
                btype = BattleType.ThemeHeroPVP;
            }
            role.Player.AddBattle(btype, seed, TeamType.ThemeHero);
            role.Player.AddBattleFills(btype, new DData("cpt", chapter.Chapter, "lv", chapter.Level));
            return new DData("seed", seed);
        }


        /// <summary>
        /// Skips a hero chapter battle. The role must have unlock 123, the chapter must pass
        /// CheckHeroBattle again, and the seed must match the one stored for the derived battle
        /// type.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_HERO_JUMP(this ThemeComponent self, Role role, DData args)
        {
            if (!role.IsUnlock(123))
            {
                return ResponseUtil.CommonError("Data_Error");

            }
            var id = args.QueryInt("id", 0);
            var theme = role.GetTheme<ThemeHeroPlay>(id);


            var no = args.QueryInt("no", 0);
            var chk = CheckHeroBattle(self, role, theme, no);
            if (chk != null)
            {
                return ResponseUtil.CommonError(chk);
            }
            var type = BattleType.ThemeHero;
            var tc = theme.GetConfig();
            var chapterCategory = tc.GetCategory2<ThemeChapterConfigCategory>();
            var chapter = chapterCategory.GetConfig(no);
            var pvp = chapter != null && chapter.PvpId > 0;
            if (pvp)
            {
                type = BattleType.ThemeHeroPVP;
            }
            var player = role.Player;
            var seed = args.QueryLong("seed", 0);
            if (seed != player.GetBattleSeed(type))
            {
                return ResponseUtil.CommonError("Battle_NotMatch");
            }

            var response = new DData();
            var result = await BattleHelper.StartJumpBattle(type, player, args, response);
            if (result != null)
            {
                return result;
            }
            return response;
        }

        /// <summary>
        /// Settles a hero chapter battle. A loss skips every check and reward but still removes the
        /// battle and exports the bonus. A win must match the saved chapter number and a positive
        /// saved theme id, and it must agree with the verified battle data. It then raises
        /// progress, consumes one cost item, grants the chapter bonuses, rolls the drop and updates
        /// the temporary skin units.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_HERO_BALANCE(this ThemeComponent self, Role role, DData args)
        {
            var isWin = args.QueryBoolean("isWin");
            var result = new DData("isWin", isWin);
            var theme = role.GetTheme<ThemeHeroPlay>(args.QueryInt("id", 0));
            // Only a missing theme is rejected here. Expiry is not checked on this path.
            if (theme == null)
            {
                return ResponseUtil.CommonError("Activity_Over");
            }
            var battleType = BattleType.ThemeHero;
            var tc = theme.GetConfig();
            var chapterCategory = tc.GetCategory2<ThemeChapterConfigCategory>();
            var no = args.QueryInt("no", 0);

            var chapter = chapterCategory.GetConfig(no);
            var pvp = chapter != null && chapter.PvpId > 0;
            if (pvp)
            {
                battleType = BattleType.ThemeHeroPVP;
            }
            var player = role.Player;
            if (isWin)
            {
                if (no != role.Player.Other.QueryInt("ThemeHeroChapterConfig", 0))
                {
                    return player.CommonError(battleType, "Battle_NotMatch");
                }
                var progId = role.Player.Other.QueryInt("ThemeHeroPlay", 0);
                if (progId <= 0)
                {
                    return player.CommonError(battleType, "Battle_NotMatch");
                }
                var jump = args.QueryBoolean("isJump");
                var db = jump ? player.GetBattleDb(battleType) : null;
                if (db == null)
                {
                    db = await BattleHelper.QueryBattleAuto(battleType, player, args, BattleCheckKind.Default);
                    if (db != null && !db.IsSuccess())
                    {
                        return player.CommonError(battleType, db);
                    }
                }
                if (db == null || db.QueryBoolean("iswin") != isWin)
                {
                    return player.CommonError(battleType, "Battle_NotMatch");
                }
                if (theme != null)
                {
                    // ProgValue is the highest cleared chapter number. Replaying a lower chapter
                    // leaves it unchanged.
                    if (theme.ProgValue < no)
                    {
                        theme.ProgValue = no;
                    }
                    // One cost item is consumed per won battle, and only when the theme config
                    // names a cost item.
                    var costItem = tc.GetCostItem();
                    if (costItem > 0)
                    {
                        role.CostItem(costItem, 1, tc.Name);
                    }
                }

                var bonus = chapter.GetBonusInfos();
                // Granting starts at index 1, so the first entry of the chapter's bonus list is
                // not given here.
                for (var i = 1; i < bonus.Count; i++)
                {
                    var b = bonus[i];
                    role.GiveBonus(b.ClassId, b.Amount, tc.Name);
                }


                var dropItemProp = role.Player.Other.QueryInt("ThemeHeroDropConfig", 0);

                var getItemTime = RandomX.I.SelectTimes(theme.GetDropItemProp());
                // The saved drop chance is compared with RandomX.I.Next(100). On success the
                // chapter's first bonus is granted, with 7 passed as the last argument.
                if (RandomX.I.Next(100) < dropItemProp)
                {
                    var item = chapter.GetFirstBonus();
                    role.GiveBonus(item, tc.Name, 7);
                }
                //给一次性皮肤
                if (ThemeHeroPrepareConfigCategory.Instance.CheckGroups(theme))
                {
                    // The groups are keyed by chapter number. current holds the units for this
                    // chapter and nextP those for the following chapter, or null after the last
                    // chapter.
                    var group = ThemeHeroPrepareConfigCategory.Instance.GetGroups(theme);
                    var current = group[chapter.No];//当前
                    var next = chapter.GetNext();
                    var nextP = next == null ? null : group[chapter.GetNext().No];//下个关卡

                    // Swaps the one-time units from this chapter's set to the next chapter's set.
                    // addSpecial starts with the next chapter's units. Each current unit that is
                    // not in that list has its special units removed, and each current unit is
                    // then taken out of addSpecial, so only new units remain to be added. For
                    // example, current {A,B} and next {B,C}: A is removed, B is kept and not
                    // re-added, and C is added.
                    var addSpecial = new List<int>();//添加的
                    if (nextP != null)
                    {
                        foreach (var u in nextP.Units)
                        {
                            addSpecial.Add(u);
                        }
                    }
                    if (current != null)
                    {
                        foreach (var u in current.Units)
                        {
                            //删掉当前的其他的
                            var sus = role.Player.GetSpecialUnitList(u);
                            if (sus != null)
                            {
                                for (var i = 0; i < sus.Count; i++)
                                {
                                    if (!addSpecial.Contains(u))
                                    {
                                        role.RemoveSpecialUnit(sus[i], "新英雄活动");
                                    }
                                }
                            }
                            addSpecial.Remove(u);
                        }
                    }

                    foreach (var u in addSpecial)
                    {
                        var guid = 0L;
                        // guid is passed by ref and read afterwards to look up the unit just
                        // added. The level from the next chapter's config is applied only when the
                        // unit's Type is 8.
                        role.AddSpecialUnit(ref guid, u, 1, "新英雄活动", 8, 1, nextP.Quality);
                        var unit = role.GetUnit(guid);
                        if (unit != null && unit.Type == 8)
                        {
                            unit.Level = nextP.Level;
                        }
                    }
                }

            }

            // Reached on both a loss and a verified win, so the battle record is cleared either
            // way.
            role.Player.RemoveBattle(battleType);
            result.SetData("bonus", role.ExportBonus());
            return result;

        }
        /// <summary>
        /// Clears a chapter num times without fighting. After CheckQuickHeroBattle, num cost items
        /// are consumed and each bonus from index 1 on is multiplied by num, so an amount of 5 with
        /// num 3 grants 15. SelectTimes rolls the drop chance num times and returns how many rolls
        /// hit, and each hit adds one more copy of the chapter's first bonus amount.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_HERO_QUICK_BATTLE(this ThemeComponent self, Role role, DData args)
        {
            var id = args.QueryInt("id", 0);
            var theme = role.GetTheme<ThemeHeroPlay>(id);
            var no = args.QueryInt("no", 0);
            var num = args.QueryInt("num", 0);
            var chk = CheckQuickHeroBattle(self, role, theme, no, num);
            if (chk != null)
            {
                return ResponseUtil.CommonError(chk);
            }
            var tc = theme.GetConfig();
            var chapterCategory = tc.GetCategory2<ThemeChapterConfigCategory>();
            var costItem = tc.GetCostItem();
            if (costItem > 0)
            {
                role.CostItem(costItem, num, tc.Name);
            }
            var chapter = chapterCategory.GetConfig(no);
            var bonus = chapter.GetBonusInfos();
            for (var i = 1; i < bonus.Count; i++)
            {
                var b = bonus[i];
                role.GiveBonus(b.ClassId, b.Amount * num, tc.Name);
            }

            var getItemTime = RandomX.I.SelectTimes(theme.GetDropItemProp(), num);//随机开箱子的次数
            if (getItemTime > 0)
            {
                var item = chapter.GetFirstBonus();
                role.GiveBonus(item.ClassId, item.Amount * getItemTime, tc.Name, 7);
            }

            return ResponseUtil.Success;
        }
        #endregion

        #region 展示活动
        /// <summary>
        /// Marks a display condition as done. The condition must equal the base chapter saved in
        /// Player.Other, and the theme id is also read from Player.Other, not from args. Themes
        /// that HeroDrillRules maps only have the skin-trial condition validated and never set a
        /// flag. For other themes the flag for cond is set the first time and left as is
        /// afterwards.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_DISPLAY_BALANCE(this ThemeComponent self, Role role, DData args)
        {
            var cond = args.QueryInt("cond");//条件id
            var baseChapterConfig = role.Player.Other.QueryInt("ThemeDisplayBaseChapterConfig", 0);//基准关卡
            if (cond != baseChapterConfig)
            {
                return ResponseUtil.CommonError("Battle_NotMatch");
            }
            var id = role.Player.Other.QueryInt("ThemeDisplay", 0);
            if (id <= 0)
            {
                return ResponseUtil.CommonError("Battle_NotMatch");
            }
            var tc = ThemesConfigCategory.Instance.Get(id);
            var theme = role.GetTheme<ThemeDisplay>(id);
            if (HeroDrillRules.Mapping(id) != null)
            {
                if (!HeroDrillRules.IsSkinTrialCondition(theme, cond))
                {
                    return ResponseUtil.CommonError("Data_Error");
                }
                return ResponseUtil.Success;
            }
            if (theme != null && !ThemeDisplay.FinishFlag.Check(theme, cond))
            {
                ThemeDisplay.FinishFlag.Set(theme, cond, true);

            }
            return ResponseUtil.Success;
        }
        /// <summary>
        /// Claims a display reward. CheckGetDisplayReward validates the reward number first, then
        /// the theme's handler grants it through DoBonus with that number.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_DISPLAY_REWARD(this ThemeComponent self, Role role, DData args)
        {
            var theme = role.GetTheme<ThemeDisplay>(args.QueryInt("id", 0));
            var no = args.QueryInt("no");
            var chk = CheckGetDisplayReward(self, role, theme, no);
            if (chk != null)
            {
                return ResponseUtil.CommonError(chk);
            }

            var handler = GetHandler(self, theme.ID);
            if (handler == null)
            {
                return ResponseUtil.CommonError("");
            }
            handler.DoBonus(role, no);
            return ResponseUtil.Success;
        }
        #endregion

        #region 冰雪奇遇
        /// <summary>
        /// Toggles a wish. The item must exist in the theme's category before the wish check runs.
        /// An item that is already selected is always deselected. Otherwise, an IceSnowWishConfig
        /// or HalloweenWishConfig with HasLock set is left unselected while the command still
        /// reports success, and any other config type is selected without a lock check.
        /// </summary>
        public static async ETTask<DData> CMD_ICESNOW_WISH_SELECT(this ThemeComponent self, Role role, DData args)
        {
            var itemNo = args.QueryInt("item");
            var theme = role.GetTheme<IceSnowWish>(args.QueryInt("id", 0));
            var category = theme.GetCategory();
            var c = category.Get(itemNo);
            if (c == null)
            {
                return ResponseUtil.CommonError("Data_Error");
            }
            var chk = CheckIceSnowWish(self, role, theme, itemNo);
            if (chk != null)
            {
                return ResponseUtil.CommonError(chk);
            }
            if (theme.CheckBonusSelect(itemNo))
            {
                // 放弃愿望
                theme.SetBonusSelect(itemNo, false);
            }
            else
            {
                switch (c)
                {
                    case IceSnowWishConfig config:
                        if (!config.HasLock)
                        {
                            theme.SetBonusSelect(itemNo, true);
                        }
                        break;
                    case HalloweenWishConfig halloweenConfig:
                        if (!halloweenConfig.HasLock)
                        {
                            theme.SetBonusSelect(itemNo, true);
                        }
                        break;
                    default:
                        theme.SetBonusSelect(itemNo, true);
                        break;
                }
            }
            return ResponseUtil.Success;
        }
        /// <summary>
        /// Starts a dodgeball run. finish holds the negation of the tutorial flag. When the
        /// tutorial is done, the run counts toward JoinTimes and TotalTimes. Otherwise TotalTimes
        /// is reset to 0, and the balance command reads that as a tutorial run. The seed and the
        /// chosen unit number are kept on the theme for the balance.
        /// </summary>
        public static async ETTask<DData> CMD_ICESNOW_DODGEBALL_START(this ThemeComponent self, Role role, DData args)
        {
            var id = args.QueryInt("id", 0);
            var theme = role.GetTheme<DodgeBall>(id);
            var no = args.QueryInt("no", 0);
            var chk = CheckDodgeBallStart(self, role, theme, no);
            if (chk != null)
            {
                return ResponseUtil.CommonError(chk);
            }
            var finish = !role.Profile.GetTutorialFinish("DodgeBall");
            if (!finish)//是否为教学关
            {
                theme.JoinTimes++;
                theme.TotalTimes++;
            }
            else
            {
                theme.TotalTimes = 0;
            }
            theme.Seed = IdGenerater.GenerateId();
            theme.UnitNo = no;//记录上一次选择的角色no
            return ResponseUtil.Success;
        }
        /// <summary>
        /// Settles a dodgeball run. The seed must match and is then cleared. Tutorial runs return
        /// success without scoring. Other runs rebuild the starting health from config, cap the
        /// reported invincible time and replay the "nums" event pairs, and the score is rejected if
        /// it exceeds the earned gift total or if the recorded damage exceeds that health.
        /// </summary>
        public static async ETTask<DData> CMD_ICESNOW_DODGEBALL_BALANCE(this ThemeComponent self, Role role, DData args)
        {
            var id = args.QueryInt("id", 0);
            var theme = role.GetTheme<DodgeBall>(id);
            if (theme == null || theme.IsExpired())
            {
                return ResponseUtil.CommonError("Activity_Over");
            }
            var seed = args.QueryLong("seed", 0);
            if (seed <= 0 || seed != theme.Seed)
            {
                return ResponseUtil.CommonError("Data_Error");
            }
            // A UnitNo at or beyond the length of DodgeBallHero falls back to slot 0.
            var noIndex = CommonConfig.DodgeBallHero.Length > theme.UnitNo ? theme.UnitNo : 0;
            var heroNo = CommonConfig.DodgeBallHero[noIndex];//角色栏位信息
            var heroConfig = GetDoDgeUnitData(SingleComponent<ThemeComponent>.Instance, heroNo);
            if (heroConfig == null)
            {
                return ResponseUtil.CommonError("Data_Error");
            }
            theme.Seed = 0;
            var finish = theme.TotalTimes <= 0; // 教学关卡 TotalTimes会重置成0
            if (finish)
            {
                return ResponseUtil.Success;
            }
            var stdConfig = CommonConfig.DodgeBallStdData;
            var score = args.QueryInt("score");
            // The product is truncated to an int. With hypothetical values 3 and 1.5 the starting
            // health is 4, and a VIP role gets 5.
            var initHp = (int)(stdConfig[0] * heroConfig[0]); // 初始血量
            var vip = role.GetThemeByType(117)?.IsVip ?? false;
            if (vip)
            {
                initHp += 1; // vip血量额外加1
            }
            var totalInvincible = args.QueryFloat("totalInvincible"); // 总无敌时间
            // With a starting health of 4 the limit is 6 seconds, so a reported 6.5 is logged and
            // rejected.
            if (totalInvincible > initHp * 1f + 2f) // 无敌时间不能超（初始血量 * 1 + 无敌 * 2） 超出此限制 则任务其伪造无敌时间
            {
                role.LogError($"DodgeBall 总无敌时间太长，疑似作弊: {totalInvincible} 秒 积分: {score}");
                return ResponseUtil.CommonError("Data_Error");
            }
            var nums = args.QueryIntArray("nums");
            var gift = 0L;
            var loseCount = 0L;
            // The pairs are read as type and amount, a trailing unpaired value is ignored, and
            // unknown types add nothing. For [1,2,2,5,3]: pair (1,2) adds 2 to loseCount, pair
            // (2,5) adds 5 × DodgeBallGift1[0] to gift, and the final 3 ends the loop.
            for (var i = 0; i < nums.Length; i += 2)
            {
                if (i == nums.Length - 1)
                {
                    break;
                }
                // {类型 ，持续时间}
                var t = nums[i];
                var x = nums[i + 1];
                if (x < 0)
                {
                    return ResponseUtil.CommonError("Data_Error");
                }
                switch (t)
                {
                    case 1: //碰撞伤害
                        {
                            loseCount += x;
                            break;
                        }

                    case 2: // 获得奖励1
                        {
                            gift += (int)CommonConfig.DodgeBallGift1[0] * (long)x;
                            break;
                        }
                    case 3: // 获得奖励2
                        {
                            gift += (int)CommonConfig.DodgeBallGift2[0] * (long)x;
                            break;
                        }
                }
            }
            // If DodgeBallGift1[0] is 10, the events above yield a gift of 50, so a score of 60 is
            // rejected.
            if (gift < score || loseCount > initHp) // 得分固定为 nums 内奖励时间加成
            {
                role.LogError($"DodgeBall 疑似作弊: 积分: {score}|{gift}  实际扣除血量: {loseCount}");
                return ResponseUtil.CommonError("Data_Error");
            }
            theme.DailyScore += score;
            theme.TotalScore += score;
            if (score > theme.MaxScore)
            {
                theme.MaxScore = score;
            }
            var time = args.QueryFloat("time", 0);
            // Uses the same score-and-time packing as CommitGoldfishScore, but in int arithmetic.
            // Unlike that method, a score of 0 can still update the rank, and the ranking is
            // written through the non-async TryInsertRank.
            var rankScore = score * 10000 + (9999 - Math.Min(9999, (int)(time * 10f)));
            if (rankScore > theme.MaxRankScore)
            {
                theme.MaxRankScore = rankScore;
                TryInsertRank(self, role, theme, rankScore);
            }
            // Theme progress id 82 advances only for scored runs that pass every check.
            role.AddThemeProg(82);

            return ResponseUtil.Success;
        }
        /// <summary>
        /// Buys dodgeball plays at 50 diamonds each, so num 4 costs 200. The check runs before any
        /// diamonds are spent.
        /// </summary>
        public static async ETTask<DData> CMD_ICESNOW_DODGEBALL_BUY(this ThemeComponent self, Role role, DData args)
        {
            var theme = role.GetTheme<DodgeBall>(args.QueryInt("id", 0));
            var num = args.QueryInt("num", 0);
            var chk = CheckDodgeBallBuy(self, role, theme, num);
            if (chk != null)
            {
                return ResponseUtil.CommonError(chk);
            }

            var config = theme.GetConfig();
            var diamond = num * 50;
            role.UseDiamond(diamond, config.Name);
            theme.BuyTimes += num;
            return ResponseUtil.Success;
        }
        /// <summary>
        /// Draws num times from the theme's DrawPool. num must be positive before CheckIceSnowDraw
        /// runs. DoIceSnowDraw returns a pair: the response to send and a success flag. A false
        /// flag answers with "Data_Error".
        /// </summary>
        public static async ETTask<DData> CMD_ICESNOW_DRAW(this ThemeComponent self, Role role, DData args)
        {
            var theme = role.GetTheme<IceSnowDraw>(args.QueryInt("id", 0));
            var num = args.QueryInt("num", 0);
            if (num <= 0)
            {
                return ResponseUtil.CommonError("Data_Error");
            }
            string msg = CheckIceSnowDraw(self, role, theme, num);
            if (msg != null)
            {
                return ResponseUtil.CommonError(msg);
            }
            var result = DoIceSnowDraw(self, role, theme, num, theme.DrawPool, 1);
            if (!result.Item2)
            {
                return ResponseUtil.CommonError("Data_Error");
            }
            return result.Item1;
        }

        #endregion
    }
}
