/*
 * Handles client commands for three timed events: buying extra answer attempts in
 * ValentineQuestion, the VoidClashBattle boss challenge with its shop, task rewards and per-slot
 * resets, and the WelcomeBack first, sign-in and daily rewards. Each command reads its arguments
 * from a DData, loads the role's theme instance by id, validates, mutates theme state, and returns
 * either ResponseUtil.Success, a CommonError code or a DData payload. A manual VoidClash fight is
 * a call sequence: START_BATTLE registers a seeded battle, JUMP optionally resolves it server-side
 * against that seed, and BATTLE_OVER settles it. LOOK_AUTO does start, resolution and settlement
 * in one request. Both settlement paths share VoidClashBattleOver for scoring, level progress,
 * adaptive difficulty and rank updates.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public static partial class ThemeComponentSystem
    {
        /// <summary>
        /// Buys num extra attempts at a flat 50 diamonds each. CheckValentineQuestionBuy runs first
        /// and returns an error key or null, so diamonds are spent only after it passes. For
        /// example, num = 3 costs 150 diamonds and adds 3 to BuyTimes.
        /// </summary>
        public static async ETTask<DData> CMD_VALENTINE_QUESTION_BUY_TIMES(this ThemeComponent self,
            Role role, DData args)
        {
            var id = args.QueryInt("id");
            var num = args.QueryInt("num");
            var theme = role.GetTheme<ValentineQuestion>(id);
            var str = CheckValentineQuestionBuy(self, role, theme, num);
            if (str != null) return ResponseUtil.CommonError(str);
            var config = theme.GetConfig();
            var totalCost = num * 50;
            role.UseDiamond(totalCost, config.Name);
            theme.BuyTimes += num;
            return ResponseUtil.Success;
        }

        /// <summary>
        /// Thin wrapper over ThemeExtension, shared by the VoidClash commands that start or jump a
        /// battle; BATTLE_OVER does not check it.
        /// </summary>
        private static bool IsVoidClashBattleForbiddenTime()
        {
            return ThemeExtension.IsVoidClashBattleForbiddenTime();
        }

        /// <summary>
        /// Opens a manual VoidClash fight. It checks that the theme is open, the rank handler
        /// exists and is in its battle phase, and the current time is not forbidden. It then
        /// creates a fresh seed and registers the battle on the player. The seed is returned to the
        /// client, which must echo it to CMD_VOIDCLASH_BATTLE_JUMP so that a stale or foreign
        /// battle is rejected.
        /// </summary>
        public static async ETTask<DData> CMD_VOIDCLASH_START_BATTLE(this ThemeComponent self,
            Role role, DData args)
        {
            var id = args.QueryInt("id");
            var theme = role.GetTheme<VoidClashBattle>(id);
            if (theme == null || !theme.IsOpening()) return ResponseUtil.CommonError("Activity_Over");
            var rankHandler = self.GetRankHandler(id);
            if (rankHandler == null) return ResponseUtil.CommonError("Data_Error");
            var h = rankHandler as Theme_VoidClashBattle;
            if (!h.IsBattle) return ResponseUtil.CommonError("Activity_Over");
            if (IsVoidClashBattleForbiddenTime())
                return ResponseUtil.CommonError("VoidClash_Time");
            var memberIndex = args.QueryInt("index"); //队伍的下标
            // Rejecting values outside 1..3 here guarantees the switch below always matches one of
            // its cases; the VoidClashMemA initializer only satisfies definite assignment.
            if (memberIndex < 1 || memberIndex > 3) return ResponseUtil.CommonError("Data_Error");
            // A new seed replaces any earlier VoidClash battle registered through AddBattle, so
            // only the most recent start can be jumped.
            var battleSeed = IdGenerater.GenerateId();
            var result = new DData("seed", battleSeed);
            var teamType = TeamType.VoidClashMemA;
            switch (memberIndex)
            {
                case 1:
                    teamType = TeamType.VoidClashMemA;
                    break;
                case 2:
                    teamType = TeamType.VoidClashMemB;
                    break;
                case 3:
                    teamType = TeamType.VoidClashMemC;
                    break;
            }

            // Registers the battle under the chosen team slot, so each of the three slots fights
            // with its own team.
            role.Player.AddBattle(BattleType.VoidClash, battleSeed, teamType, true);
            return result;
        }

        /// <summary>
        /// Resolves a started VoidClash fight on the server rather than on the client. It repeats
        /// the open, phase and time checks, requires the echoed seed to equal the player's
        /// registered seed, and fills chapter and lv into args. BattleHelper.StartJumpBattle then
        /// writes its output into response.
        /// </summary>
        public static async ETTask<DData> CMD_VOIDCLASH_BATTLE_JUMP(this ThemeComponent self, Role role,
            DData args)
        {
            var id = args.QueryInt("id");
            var theme = role.GetTheme<VoidClashBattle>(id);
            if (theme == null || !theme.IsOpening()) return ResponseUtil.CommonError("Activity_Over");
            var rankHandler = self.GetRankHandler(id);
            if (rankHandler == null) return ResponseUtil.CommonError("Data_Error");
            var h = rankHandler as Theme_VoidClashBattle;
            if (!h.IsBattle) return ResponseUtil.CommonError("Activity_Over");
            if (IsVoidClashBattleForbiddenTime())
                return ResponseUtil.CommonError("VoidClash_Time");
            var seed = args.QueryLong("seed");
            var battleType = BattleType.VoidClash;
            if (seed != role.Player.GetBattleSeed(battleType))
                return ResponseUtil.CommonError("Battle_NotMatch");
            // The stage boss's level, as the balance fights it: chapter 380000 + 1000 × (boss − 1),
            // level = the team's storey.
            var index = args.QueryInt("index");
            // Bosses are numbered 1..9 across stages, three per stage. For example, stage 2 with
            // index 3 gives bossIndex 6, so the chapter is VoidClash1 + 5000.
            var bossIndex = (h.Stage - 1) * 3 + index;
            // The bossIndex > 9 bound rejects any stage past 3, since no chapter exists beyond the
            // ninth boss.
            if (index < 1 || index > 3 || bossIndex > 9) return ResponseUtil.CommonError("Data_Error");
            args.SetInt("chapter", (int)LevelType.VoidClash1 + 1000 * (bossIndex - 1));
            args.SetInt("lv", theme.GetVoidClashNewBattleLevel(h.Stage, index).Item1);

            var response = new DData();
            var r = await BattleHelper.StartJumpBattle(battleType, role.Player, args, response);
            // A non-null result from StartJumpBattle is an error response and is passed through
            // unchanged.
            if (r != null) return r;
            return response;
        }

        /// <summary>
        /// Settles a VoidClash fight and reports the new score (ns), level (s) and wave (w). If
        /// isJump is set, it reuses the battle record stored by the jump. Otherwise it asks
        /// BattleHelper.QueryBattle to evaluate the client's submitted battle with the
        /// server-derived chapter, level and seed.
        /// </summary>
        public static async ETTask<DData> CMD_VOIDCLASH_BATTLE_OVER(this ThemeComponent self, Role role,
            DData args)
        {
            var id = args.QueryInt("id");
            var theme = role.GetTheme<VoidClashBattle>(id);
            if (theme == null || !theme.IsOpening()) return ResponseUtil.CommonError("Activity_Over");
            var rankHandler = self.GetRankHandler(id);
            if (rankHandler == null) return ResponseUtil.CommonError("Data_Error");
            var h = rankHandler as Theme_VoidClashBattle;
            if (!h.IsBattle) return ResponseUtil.CommonError("Activity_Over");
            var isJump = args.QueryBoolean("isJump");
            var db = isJump ? role.Player.GetBattleDb(BattleType.VoidClash) : null;
            var index = args.QueryInt("index");
            if (index < 1 || index > 3) return ResponseUtil.CommonError("Data_Error");
            // Fetches the level the boss is fought at, used as lv only when the battle must be
            // queried here.
            var result = theme.GetVoidClashNewBattleLevel(h.Stage, index);
            var bossIndex = (h.Stage - 1) * 3 + index;
            var chapter = 0;
            // This table matches the 380000 + 1000 × (bossIndex − 1) rule used in JUMP. The
            // default case rejects any bossIndex outside 1..9, which includes stage values past 3.
            switch (bossIndex)
            {
                case 1:
                    chapter = 380000;
                    break;
                case 2:
                    chapter = 381000;
                    break;
                case 3:
                    chapter = 382000;
                    break;
                case 4:
                    chapter = 383000;
                    break;
                case 5:
                    chapter = 384000;
                    break;
                case 6:
                    chapter = 385000;
                    break;
                case 7:
                    chapter = 386000;
                    break;
                case 8:
                    chapter = 387000;
                    break;
                case 9:
                    chapter = 388000;
                    break;
                default:
                    return ResponseUtil.CommonError("Data_Error");
            }

            // db is null either when isJump is false or when no stored jump record exists. In both
            // cases the battle is evaluated now from args.
            if (db == null)
            {
                args.Add("chapter", chapter);
                args.Add("lv", result.Item1);
                args.Add("bossIndex", bossIndex);
                args.Add("Theme", id);
                args.Add("baseIndex", index);
                args.Add("seed", role.Player.GetBattleSeed(BattleType.VoidClash));
                // QueryBattle is awaited, so the registered seed is read before the call. Its
                // result is checked with ErrType.IsSuccess because a failed query comes back as an
                // error DData.
                db = await BattleHelper.QueryBattle(BattleType.VoidClash, role.Player, args);
                if (!ErrType.IsSuccess(db)) return db;
            }

            // The pending battle is removed before the phase recheck. A battle that finishes after
            // the event leaves its battle phase is still cleared, but it is not scored.
            role.Player.RemoveBattle(BattleType.VoidClash);
            // Rechecked because the awaited query can span a phase change.
            if (!h.IsBattle) return ResponseUtil.CommonError("Activity_Over");
            // JoinTimes and ProgValue are counted once per settled attempt, win or loss.
            theme.JoinTimes++;
            theme.ProgValue++;
            var isWin = db.QueryBoolean("iswin");
            var r = await self.VoidClashBattleOver(isWin, role, theme, index, h.RankDate, id, db, bossIndex);
            var response = new DData();
            response.Set("ns", r.Item1);
            response.Set("s", r.Item2);
            response.Set("w", r.Item3);
            var team = role.Player.GetBattleTeam(BattleType.VoidClash);
            // The team and battle version are only echoed when Define.CheckTeam is on.
            if (team != null && Define.CheckTeam)
            {
                response.Set("team", team);
                response.Set("sver", BattleMgr.FVersion);
            }
            return response;
        }

        /// <summary>
        /// Scores one VoidClash attempt and returns (score, level used, wave reached, whether an
        /// auto run must stop). The level comes from, in priority order, a recommended level for a
        /// fresh slot, then the auto-challenge level passed as noLimitLeve, then the slot's stored
        /// level. A level is worth 15000 and a wave 1000. Whenever SetVoidClashNewScore reports a
        /// change, the rank entry is refreshed and zone message 12020 carries the new max score.
        /// </summary>
        public static async ETTask<
            (int, int, int, bool)> VoidClashBattleOver(this ThemeComponent self,
            bool isWin,
            Role role, VoidClashBattle theme, int index, long rankDate, int id, DData logDb, int bossIndex,
            int noLimitLeve = 0)
        {
            var result = theme.GetVoidClashNewLevel(index);
            var newLevel = result.Item1; //最高等级
            var recommendLeve = 0; //获得推荐关卡数
            // The recommendation applies only to an untouched slot: level 1, no progress, zero
            // score, and a stored recommendation above 1.
            if (result.Item1 == 1 && result.Item2 == 0 && theme.GetVoidClashNewScore(index) == 0)
            {
                //判断是否对等级1并且分数是0判断推荐；
                if (theme.Recommend[bossIndex - 1] > result.Item1) //推荐等级高于当前等级
                    recommendLeve = theme.Recommend[bossIndex - 1];
            }

            // A recommendation wins over noLimitLeve, so an auto run on a fresh slot still fights
            // at the recommended level.
            if (recommendLeve > 0)
                newLevel = recommendLeve;
            else if (noLimitLeve > 0)
                newLevel = noLimitLeve;
            var score = 15000;
            var baseScore = 0;
            int look1 = 0;
            bool needOver = false;
            if (isWin)
            {
                // A win is recorded as 5 of the level's waves cleared at newLevel. The score is
                // the level times 15000; for example, a win at level 4 scores 60000.
                theme.AddVoidClashNewLevel(index, 5, newLevel);
                baseScore = newLevel * score;
                // On an auto win, the remaining boost is halved only while it is below 50. A boost
                // of 50 or more is kept until a loss or a reset changes it.
                if (recommendLeve <= 0 && noLimitLeve > 0)
                {
                    var autoLevel = theme.GetVoidClashAutoLevel((int) bossIndex);
                    if (autoLevel < 50)
                    {
                        var newAutoLevel = autoLevel / 2;
                        theme.AutoLevel[bossIndex - 1] = newAutoLevel;
                        // Self-assignment passes the array, changed in place above, back through
                        // the property setter so that the setter's logic runs.
                        theme.AutoLevel = theme.AutoLevel;
                    }
                }

                if (theme.SetVoidClashNewScore(index, baseScore))
                {
                    await self.TryInsertRankAsync(role, theme, theme.GetVoidClashMaxScore(), rankDate);
                    await Api.Zone.SendZone(theme.StartTime, 12020, new DData()
                    {
                        {"guid", role.Guid},
                        {"v", theme.GetVoidClashMaxScore()},
                        {"id", id}
                    });
                }

                look1 = 5;
            }
            else
            {
                // A loss ends an auto run unless the auto branch below keeps it going.
                needOver = true; //输的情况下-直接结束
                var logData = logDb.QueryData("fill");

                var logDataMons = logData?.QueryData("eteamcacheEnd");

                // overwave is the wave the player died on, defaulting to 1 when the battle record
                // has no fill data.
                var overwave = logData?.QueryInt("overwave") ?? 1;
                look1 = overwave;
                var usedLevel = noLimitLeve > 0 ? 0 : result.Item2;
                baseScore = 0;
                if (logDataMons != null)
                {
                    var totlenum = 0;
                    Fix64 HP = (Fix64)0;
                    var maxHp = 0;
                    // The first monster entry is skipped by the maxHp counter. Only entries with a
                    // positive MaxHp are averaged on their HpP.
                    foreach (var mon in logDataMons.Values)
                    {
                        maxHp++;
                        if (mon.QueryInt("MaxHp", 0) > 0 && maxHp > 1)
                        {
                            totlenum++;
                            HP += mon.QueryFix64("HpP");
                        }
                    }

                    if (totlenum > 0)
                    {
                        HP /= totlenum;
                        // Partial credit for the failed wave is the average health lost, out of
                        // 1000. For example, remaining HpP values of 0.25 and 0.75 average 0.5,
                        // which gives 500.
                        baseScore = (1000 * (1 - HP)).int_value;
                        // When the average is 0 or below, the product reaches 1000. It is lowered
                        // to 999, so a failed wave never earns as much as a cleared one.
                        if (HP < 1 && baseScore == 1000)
                        {
                            baseScore = 999;
                        }
                    }
                }

                if (recommendLeve > 0)
                {
                    // A loss at a recommended level still counts the full recommended level below
                    // it plus the cleared waves. For example, recommended level 20 dying on wave 3
                    // gives 19 × 15000 + 2000, plus the partial credit.
                    var lastBossScore = (recommendLeve - 1) * score + (overwave - 1) * 1000;
                    baseScore = lastBossScore + baseScore;
                    //如果推荐一次累计到10次   取消推荐
                    theme.Failure[bossIndex - 1] = theme.Failure[bossIndex - 1] + 1;
                    theme.Failure = theme.Failure;

                    var failNum = theme.Failure[bossIndex - 1];
                    // Ten failures drop the recommendation entirely.
                    if (failNum >= 10)
                    {
                        theme.Recommend[bossIndex - 1] = 0;
                        theme.Recommend = theme.Recommend;
                    }
                    else
                    {
                        // Otherwise the recommendation shrinks by 10% per recorded failure,
                        // applied to the already reduced value, and truncates to an int. For
                        // example, 20 with failNum 3 becomes 14.
                        var newRecommend = (int) (recommendLeve * (1f - failNum * 0.1f));
                        if (newRecommend <= 0)
                            theme.Recommend[bossIndex - 1] = 0;
                        else
                            theme.Recommend[bossIndex - 1] = newRecommend;
                        theme.Recommend = theme.Recommend;
                    }
                }
                else if (noLimitLeve > 0)
                {
                    // Auto-challenge loss: the score uses the boosted level, and the boost is
                    // halved. For example, 50 becomes 25 and the run may continue, while 3 becomes
                    // 1 and needOver stays true.
                    var lastBossScore = (noLimitLeve - 1) * score + (overwave - 1) * 1000;
                    baseScore = lastBossScore + baseScore;
                    var autoLevel = theme.GetVoidClashAutoLevel((int) bossIndex);
                    var newAutoLevel = autoLevel / 2;
                    theme.AutoLevel[bossIndex - 1] = newAutoLevel;
                    theme.AutoLevel = theme.AutoLevel;
                    if (newAutoLevel > 1) needOver = false;
                }
                else
                {
                    // With no saved wave progress and a death on wave 1, only the completed levels
                    // below count, plus the partial credit. The score is written only if it beats
                    // the slot's stored score.
                    if (usedLevel == 0 && overwave - 1 == usedLevel) //自动寻找失败一次  多加一次判断
                    {
                        var lastBossScore = (result.Item1 - 1) * score;
                        var oldScore = theme.GetVoidClashNewScore(index);
                        if (lastBossScore + baseScore > oldScore)
                        {
                            if (theme.SetVoidClashNewScore(index, lastBossScore + baseScore))
                            {
                                await self.TryInsertRankAsync(role, theme, theme.GetVoidClashMaxScore(),
                                    rankDate);
                                await Api.Zone.SendZone(theme.StartTime, 12020,
                                    new DData()
                                    {
                                        {"guid", role.Guid},
                                        {"v", theme.GetVoidClashMaxScore()},
                                        {"id", id}
                                    });
                            }
                        }

                        baseScore = lastBossScore + baseScore;
                    }
                    else if (usedLevel != 0 && overwave - 1 == usedLevel)
                    {
                        var lastBossScore = (result.Item1 - 1) * score + usedLevel * 1000;
                        var oldScore = theme.GetVoidClashNewScore(index);
                        if (lastBossScore + baseScore > oldScore)
                        {
                            if (theme.SetVoidClashNewScore(index, lastBossScore + baseScore))
                            {
                                await self.TryInsertRankAsync(role, theme, theme.GetVoidClashMaxScore(),
                                    rankDate);
                                await Api.Zone.SendZone(theme.StartTime, 12020,
                                    new DData()
                                    {
                                        {"guid", role.Guid},
                                        {"v", theme.GetVoidClashMaxScore()},
                                        {"id", id}
                                    });
                            }
                        }

                        baseScore = lastBossScore + baseScore;
                    }
                    else if (overwave - 1 > usedLevel) //最后一次失败  提高等级
                    {
                        theme.AddVoidClashNewLevel(index, overwave - 1, result.Item1);
                        var lastBossScore = (result.Item1 - 1) * score + (overwave - 1) * 1000;
                        if (theme.SetVoidClashNewScore(index, lastBossScore + baseScore))
                        {
                            await self.TryInsertRankAsync(role, theme, theme.GetVoidClashMaxScore(),
                                rankDate);
                            await Api.Zone.SendZone(theme.StartTime, 12020,
                                new DData()
                                {
                                    {"guid", role.Guid},
                                    {"v", theme.GetVoidClashMaxScore()},
                                    {"id", id}
                                });
                        }

                        baseScore = lastBossScore + baseScore;
                    }
                    else
                    {
                        // Death before reaching the saved progress: the score is reported but not
                        // stored.
                        var lastBossScore = (result.Item1 - 1) * score + (overwave - 1) * 1000;
                        baseScore = lastBossScore + baseScore;
                    }
                }
            }

            return (baseScore, newLevel, look1, needOver);
        }


        /// <summary>
        /// Buys num of shop entry no, or of its repeated purchase. When BuyLimet is 1 and the stage
        /// is over, the player's index on rank 1997 for this event is fetched and passed to
        /// VoidClashCheckShop as the prior count. Cost and bonus are applied only after that check
        /// returns null.
        /// </summary>
        public static async ETTask<DData> CMD_VOIDCLASH_SHOP(this ThemeComponent self,
            Role role, DData args)
        {
            var id = args.QueryInt("id");
            var no = args.QueryInt("no");
            var num = args.QueryInt("num");
            var theme = role.GetTheme<VoidClashBattle>(id);
            if (theme == null || !theme.IsOpening()) return ResponseUtil.CommonError("Activity_Over");
            var rankHandler = self.GetRankHandler(id);
            if (rankHandler == null) return ResponseUtil.CommonError("Data_Error");
            var config = theme.GetCategory().Get(no);
            if (config == null) return ResponseUtil.CommonError("Data_Error");
            var oldShopNumber = 0;
            var buyLimit = config.QueryInt("BuyLimet");
            if (buyLimit == 1 && VoidClashBattleState.IsOver(rankHandler.Stage))
            {
                var num2 =
                    await Api.Rank.QueryIndexAsync(1997, theme.ID, role.Guid,
                        theme.StartTime);
               oldShopNumber = num2;
            }

            // The theme and handler are looked up again because the awaited rank query may have
            // let the event close or change.
            theme = role.GetTheme<VoidClashBattle>(id);
            if (theme == null || !theme.IsOpening()) return ResponseUtil.CommonError("Activity_Over");
            rankHandler = self.GetRankHandler(id);
            if (rankHandler == null) return ResponseUtil.CommonError("Data_Error");
            var str = theme.VoidClashCheckShop(role, no, num, oldShopNumber);
            if (str != null) return ResponseUtil.CommonError(str);
            // Purchase progress is tracked only for limited entries; IsNoLimit entries are not
            // counted.
            if (!config.IsNoLimit()) theme.AddProgress(no, num);
            // For multiple units, each cost and bonus amount is scaled by num, so CostItems and
            // CostNums must be the same length. A single unit uses the array overloads directly.
            if (num > 1)
            {
                var cItems = config.CostItems;
                var cNums = config.CostNums;
                for (var i = 0; i < cItems.Length; i++)
                {
                    role.Cost(cItems[i], cNums[i] * num, rankHandler.Name);
                }

                foreach (var info in config.GetBonusInfos())
                {
                    role.GiveBonus(info.ClassId, info.Amount * num, rankHandler.Name);
                }
            }
            else
            {
                role.Cost(config.CostItems, config.CostNums, rankHandler.Name);
                role.GiveBonus(config.GetBonusInfos(), rankHandler.Name);
            }

            await ETTask.CompletedTask;
            return ResponseUtil.Success;
        }

        /// <summary>
        /// Claims task rewards for one group. The requested task must belong to group 0 or to the
        /// group matching ShareProgValue, and must not be claimed already. After that, every task
        /// in the group whose condition is met and which is unclaimed is paid out, not just the one
        /// requested.
        /// </summary>
        public static async ETTask<DData> CMD_VOIDCLASH_REWORE(this ThemeComponent self,
            Role role, DData args)
        {
            var id = args.QueryInt("id");
            var taskId = args.QueryInt("no");
            var theme = role.GetTheme<VoidClashBattle>(id);
            if (theme == null || !theme.IsOpening()) return ResponseUtil.CommonError("Activity_Over");
            var config = theme.GetTaskCategory().Get(taskId);
            if (config == null) return ResponseUtil.CommonError("Data_Error");
            if (config.Group != 0 && config.Group != theme.ShareProgValue)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            if (theme.IsTaskBonused(taskId))
            {
                return ResponseUtil.CommonError("Activity_Bonused");
            }

            var tasks = theme.GetTaskCategory().GetTasks(config.Group);
            if (tasks != null)
            {
                foreach (var task in tasks)
                {
                    switch (task.TaskId)
                    {
                        // Type 108 tasks compare their own progress value with the configured
                        // Cond.
                        case 108:
                            if (theme.GetTaskProgValue(task.TaskId) >= task.Cond &&
                                !theme.IsTaskBonused(task.Id))
                            {
                                // Each task is marked claimed before its bonus is given, so a
                                // repeated request finds it already bonused.
                                theme.SetTaskBonused(task.Id, true);
                                role.GiveBonus(task.GetBonusInfos(), "魔渊鏖战");
                            }

                            break;
                        // Type 109 tasks compare the first item of GetScoreTaskProg with a
                        // condition derived by GetVoidClashTaskCond. Task types other than 108 and
                        // 109 are never paid here.
                        case 109:
                            if (theme.GetScoreTaskProg().Item1 >= theme.GetVoidClashTaskCond(task) &&
                                !theme.IsTaskBonused(task.Id))
                            {
                                theme.SetTaskBonused(task.Id, true);
                                role.GiveBonus(task.GetBonusInfos(), "魔渊鏖战");
                            }

                            break;
                    }
                }
            }

            await ETTask.CompletedTask;
            return ResponseUtil.Success;
        }

        /// <summary>
        /// Forwards a score lookup to the zone service as message 12022 and returns the zone's
        /// reply unchanged, including any error it reports.
        /// </summary>
        public static async ETTask<DData> CMD_VOIDCLASH_LOOK_SCORE(this ThemeComponent self,
            Role role, DData args)
        {
            var id = args.QueryInt("id");
            var theme = role.GetTheme<VoidClashBattle>(id);
            if (theme == null || !theme.IsOpening()) return ResponseUtil.CommonError("Activity_Over");
            var result = await Api.Zone.SendZone(theme.StartTime, 12022,
                new DData()
                {
                    {"guid", role.Guid},
                    {"id", id}
                });
            return result;
        }

        /// <summary>
        /// Resets one team slot for a new run. The current three-slot totals are first kept as the
        /// MaxScore and MaxLevel high-water marks. The slot's level is then set to 100 and its
        /// score to 0. The boss's recommendation, failure count and auto boost are restored to
        /// their starting values.
        /// </summary>
        public static async ETTask<DData> CMD_VOIDCLASH_LOOK_RESET(this ThemeComponent self,
            Role role, DData args)
        {
            var id = args.QueryInt("id");
            var theme = role.GetTheme<VoidClashBattle>(id);
            if (theme == null || !theme.IsOpening()) return ResponseUtil.CommonError("Activity_Over");
            var rankHandler = self.GetRankHandler(id);
            if (rankHandler == null) return ResponseUtil.CommonError("Data_Error");
            var h = rankHandler as Theme_VoidClashBattle;
            if (!h.IsBattle) return ResponseUtil.CommonError("Activity_Over");
            var index = args.QueryInt("i");
            // Values outside 1..3 are rejected here, so the switch always resets a slot and the
            // array index below stays within the current stage.
            if (index < 1 || index > 3) return ResponseUtil.CommonError("Data_Error");
            var temp = theme.NewScore1 + theme.NewScore2 + theme.NewScore3;
            if (theme.MaxScore < temp) theme.MaxScore = temp;
            temp = theme.NewLevel1 + theme.NewLevel2 + theme.NewLevel3;
            if (theme.MaxLevel < temp) theme.MaxLevel = temp;
            switch (index)
            {
                case 1:
                    theme.NewLevel1 = 100;
                    theme.NewScore1 = 0;
                    break;
                case 2:
                    theme.NewLevel2 = 100;
                    theme.NewScore2 = 0;
                    break;
                case 3:
                    theme.NewLevel3 = 100;
                    theme.NewScore3 = 0;
                    break;
            }

            // Unlike the other handlers, this bossIndex is zero-based. For example, stage 3 with i
            // = 2 gives 7, which is the eighth boss.
            var bossIndex = (h.Stage - 1) * 3 + index - 1;
            theme.Recommend[bossIndex] = theme.RecommendEx[bossIndex];
            theme.Recommend = theme.Recommend;
            theme.Failure[bossIndex] = 0;
            theme.Failure = theme.Failure;
            // 50 matches the limit in VoidClashBattleOver, below which the auto boost is halved
            // after a win.
            theme.AutoLevel[bossIndex] = 50;
            theme.AutoLevel = theme.AutoLevel;
            await ETTask.CompletedTask;
            return ResponseUtil.Success;
        }

        /// <summary>
        /// Runs a whole VoidClash fight in one request: it registers a seed, resolves the battle
        /// with StartJumpBattle, and settles it through VoidClashBattleOver. The response also
        /// reports iswin and whether an auto run must stop (over).
        /// </summary>
        public static async ETTask<DData> CMD_VOIDCLASH_LOOK_AUTO(this ThemeComponent self, Role role, DData args)
        {
            var id = args.QueryInt("id");
            var theme = role.GetTheme<VoidClashBattle>(id);
            if (theme == null || !theme.IsOpening()) return ResponseUtil.CommonError("Activity_Over");
            var rankHandler = self.GetRankHandler(id);
            if (rankHandler == null) return ResponseUtil.CommonError("Data_Error");
            var h = rankHandler as Theme_VoidClashBattle;
            if (!h.IsBattle) return ResponseUtil.CommonError("Activity_Over");
            if (IsVoidClashBattleForbiddenTime())
                return ResponseUtil.CommonError("VoidClash_Time");
            var noLimit = args.QueryBoolean("isNoLimit");
            var index = args.QueryInt("index");
            if (index < 1 || index > 3) return ResponseUtil.CommonError("Data_Error");
            var battleSeed = IdGenerater.GenerateId();
            var teamType = TeamType.VoidClashMemA;
            switch (index)
            {
                case 1:
                    teamType = TeamType.VoidClashMemA;
                    break;
                case 2:
                    teamType = TeamType.VoidClashMemB;
                    break;
                case 3:
                    teamType = TeamType.VoidClashMemC;
                    break;
            }

            // The battle is registered before the chapter lookup, so a bossIndex outside 1..9
            // returns an error while the battle is still registered.
            role.Player.AddBattle(BattleType.VoidClash, battleSeed, teamType, true);
            var response = new DData();
            var bossIndex = (h.Stage - 1) * 3 + index;
            int chapter = 0;
            switch (bossIndex)
            {
                case 1:
                    chapter = 380000;
                    break;
                case 2:
                    chapter = 381000;
                    break;
                case 3:
                    chapter = 382000;
                    break;
                case 4:
                    chapter = 383000;
                    break;
                case 5:
                    chapter = 384000;
                    break;
                case 6:
                    chapter = 385000;
                    break;
                case 7:
                    chapter = 386000;
                    break;
                case 8:
                    chapter = 387000;
                    break;
                case 9:
                    chapter = 388000;
                    break;
                default:
                    return ResponseUtil.CommonError("Data_Error");
            }

            var result = theme.GetVoidClashNewBattleLevel(h.Stage, index);
            var noLimitLeve = 0;
            // In no-limit mode on a slot with no recommendation, the stored boost is added to the
            // fight level. For example, level 12 with boost 50 fights at 62, and 62 is passed on
            // as noLimitLeve.
            if (noLimit)
            {
                var newLevel =
                    theme.GetVoidClashNewLevel(index); //判断当前关卡等级是否低于推荐  如果过低需要补平；
                var recommendLeve = 0;
                if (newLevel.Item1 == 1 && newLevel.Item2 == 0 &&
                    theme.GetVoidClashNewScore(index) == 0) //判断是否对等级1并且分数是0判断推荐；
                {
                    // This compares the recommendation with the battle level from
                    // GetVoidClashNewBattleLevel, not the slot level used in VoidClashBattleOver.
                    if (theme.Recommend[bossIndex - 1] > result.Item1) //推荐等级高于当前等级
                        recommendLeve = theme.Recommend[bossIndex - 1];
                }

                if (recommendLeve <= 0) //如果推荐等级不在判断是否启动无限挑战增强
                {
                    var autoLevel = theme.GetVoidClashAutoLevel((int) bossIndex);
                    if (autoLevel >= 1)
                    {
                        result.Item1 += autoLevel;
                        noLimitLeve = result.Item1;
                    }
                }
            }

            args.Add("chapter", chapter);
            args.Add("lv", result.Item1);
            args.Add("bossIndex", bossIndex);
            args.Add("Theme", id);
            args.Add("baseIndex", index);
            args.Add("seed", role.Player.GetBattleSeed(BattleType.VoidClash));
            var r = await BattleHelper.StartJumpBattle(BattleType.VoidClash, role.Player, args, response);
            // If the start fails, the registered battle is removed so that no stale seed remains.
            if (r != null)
            {
                role.Player.RemoveBattle(BattleType.VoidClash);
                return r;
            }

            // StartJumpBattle is expected to leave the resolved record on the player. It is read
            // before the battle is removed.
            var db = role.Player.GetBattleDb(BattleType.VoidClash);
            if (!h.IsBattle) return ResponseUtil.CommonError("Activity_Over");
            theme.JoinTimes++;
            theme.ProgValue++;
            role.Player.RemoveBattle(BattleType.VoidClash);
            var isWin = db.QueryBoolean("iswin");
            var r2 = await self.VoidClashBattleOver(isWin, role, theme, index, h.RankDate, id, db, bossIndex, noLimitLeve);
            response.Set("iswin", isWin);
            response.Set("ns", r2.Item1);
            response.Set("s", r2.Item2);
            response.Set("w", r2.Item3);
            response.Set("over", r2.Item4);
            return response;
        }

        /// <summary>
        /// Grants the WelcomeBack first reward once, while the event is in its startup state. The
        /// exported bonus is returned so the client can display it. Every other case returns plain
        /// success with nothing granted.
        /// </summary>
        public static async ETTask<DData> CMD_WELCOMEBACK_FIRST_REWARD(this ThemeComponent self,
            Role role,
            DData args)
        {
            //未领取过
            var result = false;
            var theme = role.GetThemeWelcomeBackMain();
            if (theme != null)
            {
                var wbBase = theme as ThemeWelcomeBack;
                if (wbBase.IsInStartupState())
                {
                    //活动开启1天内
                    var config = wbBase.GetCategory().GetFirst();
                    // Only the category's first entry counts as the first reward, and its bonused
                    // flag prevents a second claim.
                    result = !wbBase.IsBonused(config.Id); //未领取过
                    if (result)
                    {
                        role.GiveBonus(config.GetBonusInfos(), "回归活动");
                        wbBase.SetBonused(config.Id, true);
                        var bonus = role.ExportBonus();
                        var r = new DData();
                        r.Set("bonus", bonus);
                        return r;
                    }
                }
            }

            return ResponseUtil.Success;
        }

        /// <summary>
        /// Pays the sign-in reward for one day when CheckSignReward returns an empty tip. Any
        /// non-empty tip is reported as the generic Data_Error, and the tip text is not sent.
        /// </summary>
        public static async ETTask<DData> CMD_WELCOMEBACK_SIGN_REWARD(this ThemeComponent self,
            Role role,
            DData args)
        {
            var day = args.QueryInt("day");
            var theme = role.GetTheme<ThemeWelcomeBackSign>(args.QueryInt("id"));
            if (theme == null) return ResponseUtil.CommonError("Data_Error");
            var tip = theme.CheckSignReward(day);
            if (string.IsNullOrEmpty(tip))
            {
                var config = theme.GetConfig(day);
                if (config == null)
                {
                    Log.Error($"不存在第{day}天的回归奖励配置！");
                    return ResponseUtil.CommonError("Data_Error");
                }

                var bonus = config.GetBonusInfos();
                // The day is marked claimed before the bonus is given.
                theme.SetBonused(config.Id, true);
                role.GiveBonus(bonus, "回归活动");
                return ResponseUtil.Success;
            }

            return ResponseUtil.CommonError("Data_Error");
        }

        /// <summary>
        /// Pays every daily WelcomeBack reward earned so far in one call. Each unclaimed day with a
        /// recorded login is marked claimed, then the same one-day bonus is given once per such
        /// day.
        /// </summary>
        public static async ETTask<DData> CMD_WELCOMEBACK_DAILY_REWARD(this ThemeComponent self,
            Role role, DData args)
        {
            var theme = role.GetTheme<ThemeWelcomeBackDaily>(args.QueryInt("id"));
            if (theme == null) return ResponseUtil.CommonError("Data_Error");
            // Days are numbered from 1 at the startup day. For example, a StartupTime exactly two
            // days before today's start gives prevDay 3, covering days 1 to 3.
            var prevDay = (int) ((DateMgr.Game.GetDayStartTime() - theme.StartupTime) / 86400) + 1;
            var getNum = 0;
            for (var i = 1; i <= prevDay; i++)
            {
                var flag = theme.IsBonused((int) i);
                if (!flag && ThemeWelcomeBackDaily.LogInFlag.Check(theme, i))
                {
                    getNum++;
                    theme.SetBonused(i, true);
                }
            }

            if (getNum > 0)
            {
                // The one-day bonus is fetched once and reused, so every claimed day pays the same
                // reward. No days claimed means no bonus and still success.
                var d = theme.GetWelcomeBackDailyBonusOneDay();
                for (var i = 0; i < getNum; i++)
                {
                    role.GiveBonus(d, "回归活动");
                }
            }

            return ResponseUtil.Success;
        }
    }
}
