/*
 * Server handlers for several timed mini-games, each an extension method on ThemeComponent that
 * reads a request DData, fetches the role's state for that game, and returns a DData reply or a
 * common error code. The dice board spends items, rolls weighted faces 1 to 4, pays the cells it
 * passes and lands on, and moves to a new level when a roll goes past the end of the board. The
 * score games share one flow: START validates and stores a fresh Seed; BALANCE must send that seed
 * back, clears it, rebuilds the score from per-event counts, and rejects any mismatch before
 * adding to the daily, total and best scores and updating the rank. BUY spends 50 diamonds per
 * extra play, AUTO grants a random score from configured bounds, and STAR_REWARD pays every
 * claimable level config.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using ETModel;
using MongoDB.Driver;

namespace ETHotfix
{
    /// <summary>
    /// 各种活动玩法
    /// </summary>
    public static partial class ThemeComponentSystem
    {
        #region 魔术棒
        /// <summary>
        /// 扔色子
        /// </summary>
        /// <param name="self"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_YUMMY_DRAW(this ThemeComponent self, Role role, DData args)
        {
            // A null theme returns Activity_Over before any config or item is read.
            YummyDraw theme = role.GetTheme<YummyDraw>(args.QueryInt("id", 0));
            if (theme == null)
            {
                return ResponseUtil.CommonError("Activity_Over");
            }

            ThemesConfig config = theme.GetConfig();
            int itemId = config.GetItem();

            // A requested count of 0 means "roll as many as possible, up to 10". With 25 items
            // held that gives 10; with 4 held it gives 4.
            int times = args.QueryInt("times", 0);
            if (times == 0)
            {
                times = Math.Min(10, role.GetItemNum(itemId));
            }
            else
            {
                // 防止服务器数据丢失，已经消耗的次数未计为次数了
                int realTimes = role.GetItemNum(itemId);
                // An explicit request above the items held is cut down to the held count: holding
                // 4 and asking for 10 gives 4. If nothing is held, the request is left unchanged
                // and is left for CheckYummyDraw to judge.
                if (realTimes > 0 && times >= realTimes)
                {
                    times = realTimes;
                }
            }

            // 每个等级可以扔的色子数量可以是不一样的哦
            var propConfigs = YummyDrawPropConfigCategory.Instance.GetConfigs(config.Id);
            // 根据格子总数来计算是否需要轮空一回合
            times = FixRoundTimes(theme, propConfigs.Count, times);

            // 检查是否符合条件
            var valid = CheckYummyDraw(self, role, theme, times);
            // Any non-null string from the check is an error key and is returned as is. Nothing
            // has been spent at this point.
            if (valid != null)
            {
                return ResponseUtil.CommonError(valid);
            }
            // Items are charged for the whole count, after FixRoundTimes has limited it and before
            // any roll is made.
            role.CostItem(itemId, times, config.Name);

            // The local level and step are moved forward roll by roll. step is the position on the
            // current board (0 up to cell count minus 1), while ProgValue keeps a running total.
            int level = theme.Level;
            int step = theme.ProgValue2;

            // This level config gives the progress items paid on every roll and the rewards for
            // cell types 2 and 3. It is fetched again when the board wraps.
            YummyDrawLevelConfig levelConfig = YummyDrawLevelConfigCategory.Instance.GetConfig(config.Id, level);

            DData msg = new();
            // Face values are collected here in roll order and sent back as "d".
            List<int> ds = new(); // 暂时改造成兼容旧版本格式
            // weights is reused on every roll. Slot j holds the weight of face j + 1, and count is
            // the sum of the weights that are not zero.
            int[] weights = new int[4];
            for (int i = 0; i < times; i++)
            {
                int count = 0;
                int j = 0;
                for (; j < 4; j++)
                {
                    // A face already rolled in the current cycle gets weight 0, so each of the
                    // four faces comes up once before any repeats.
                    if (theme.IsDiced(j + 1))
                    {
                        weights[j] = 0;
                        continue;
                    }
                    // The target cell's key is step + face. If no config exists for that key, the
                    // face gets weight 0, so a roll cannot land past the last configured cell.
                    var cfg = propConfigs.GetValue(step + j + 1);
                    if (cfg == null)
                    {
                        weights[j] = 0;
                        continue;
                    }
                    weights[j] = cfg.Weight;
                    count += cfg.Weight;
                }
                // The weighted pick returns a slot index, and adding 1 turns it into the face.
                // Example: with faces 1 and 3 already used, weights are [0, w2, 0, w4], so val can
                // only be 2 or 4.
                int val = RandomX.I.Select(weights, count) + 1;
                // Cells passed over, at keys step + 1 to step + val - 1, pay only when their type
                // is 1. Other types are skipped until the piece lands on them.
                for (int k = 1; k < val; k++)
                {
                    YummyDrawPropConfig cfg2 = propConfigs.GetValue(step + k);
                    int type = cfg2.Type;
                    if (type != 1)
                    {
                        // 这些都不算作是格子，不需要逐个奖励
                        continue;
                    }
                    GiveCellBonus(role, cfg2, config, levelConfig, level);
                    theme.SetTileBonused(cfg2.No, true);
                }

                // 1. 直接奖励获得的那个格子上的
                // 2. 经过的那些格子的奖励
                YummyDrawPropConfig cfg3 = propConfigs.GetValue(step + val);
                // The landing cell pays whatever its type, through the type switch in
                // GiveCellBonus.
                GiveCellBonus(role, cfg3, config, levelConfig, level);
                theme.SetTileBonused(cfg3.No, true);

                // 推进度
                role.GiveBonus(levelConfig.Item1, levelConfig.Num1, config.Name);
                // Both progress items from the level config are given on every roll, whatever cell
                // is reached.
                role.GiveBonus(levelConfig.Item2, levelConfig.Num2, config.Name);

                // 每步只能进位一次
                theme.ProgValue += val;
                step += val;
                // Wrap example: with 20 cells, step 18 and a roll of 3, step becomes 21, then 1,
                // and the level goes up by one.
                if (step >= propConfigs.Count)
                {
                    step -= propConfigs.Count;
                    level++;
                    int maxLevel = YummyDrawLevelConfigCategory.Instance.GetGroupCount(config.Id);
                    // The stored level is capped at the number of level configs for this activity.
                    theme.Level = Math.Min(maxLevel, level);
                    levelConfig = YummyDrawLevelConfigCategory.Instance.GetConfig(config.Id, level);
                    // Cell reward flags are cleared for the new board, and times is set to 0 so
                    // the loop stops after the rest of this roll's steps.
                    theme.ReseTileBonused(propConfigs.Count);
                    // 清除剩余的扔色子机会
                    times = 0;
                }
                // The step is saved after every roll, so the position after a wrap is the one
                // kept.
                theme.ProgValue2 = step;

                ds.Add(val);
                // The face is marked as used. Once all four are used, the flags are cleared and a
                // new cycle of four faces begins.
                theme.SetDiced(val, true);
                if (theme.IsAllDiced())
                {
                    theme.ResetDiced();
                }

                // One daily record entry is added per roll under id 1021.
                role.AddDailyRecord(1021, 1);
            }

            // 排行榜记录一次
            self.TryInsertRank(role, theme, theme.ProgValue);

            // The reply holds the faces rolled and the rewards gathered by the role's bonus calls
            // during this request.
            msg.Set("d", ds);
            msg.Set("rewards", role.ExportBonus());
            return msg;
        }
        /// <summary>
        /// 修复玩家本地修改的次数
        /// </summary>
        /// <param name="theme"></param>
        /// <param name="times"></param>
        /// <returns></returns>
        static int FixRoundTimes(YummyDraw theme, int maxStep, int times)
        {
            // With 0 or 1 roll there is nothing to simulate, so the count is returned unchanged,
            // including 0 or negative values.
            if (times <= 1)
            {
                return times;
            }
            int count = 0;
            // The board position is worked out from the running ProgValue, so it matches
            // ProgValue2 as long as the two stay in step.
            int step = theme.ProgValue % maxStep;
            // 去掉本来就点过的
            for (int j = 0; j < 4; j++)
            {
                if (times <= 0)
                {
                    break;
                }
                // Faces not yet used in this cycle are simulated first, smallest first. This gives
                // the smallest moves and so the most rolls before the board ends.
                if (theme.IsDiced(j + 1))
                {
                    continue;
                }
                // Example: 20 cells, ProgValue 15, no faces used, 10 rolls asked for. Steps go 16,
                // 18, then 21; 21 reaches 20, so 3 is returned.
                step += j + 1;
                times--;
                count++;
                if (step >= maxStep)
                {
                    return count;
                }
            }
            // 模拟正常情况下消耗的道具
            for (int j = 1; j <= times; j++)
            {
                // Rolls still left move by 1, 2, 3 and so on, one per roll, until the board end is
                // reached or the rolls run out.
                step += j;
                count++;
                if (step >= maxStep)
                {
                    return count;
                }
            }
            // If the board end is never reached, count equals the original times.
            return count;
        }
        /// <summary>
        /// 给格子奖励
        /// </summary>
        /// <param name="role"></param>
        /// <param name="config"></param>
        static void GiveCellBonus(Role role, YummyDrawPropConfig cfg, ThemesConfig config, YummyDrawLevelConfig levelConfig, int level)
        {
            // Cell types: 0 is a fixed reward, 1 depends on the level, 2 is a random food from the
            // level config, and 3 is the level config's bonus list.
            int type = cfg.Type;
            switch (type)
            {
                case 0:
                    // Type 0 uses only the first item and count pair.
                    role.GiveBonus(cfg.Items[0], cfg.Nums[0], config.Name);
                    break;
                case 1:
                    int[] items = cfg.Items;
                    int[] nums = cfg.Nums;
                    // The level picks the reward, 1-based, and is capped at the array length.
                    // Level 2 with 3 entries uses index 1; level 5 with 3 entries uses the last
                    // one, index 2.
                    role.GiveBonus(items[Math.Min(level, items.Length) - 1], nums[Math.Min(level, nums.Length) - 1], config.Name);
                    break;
                case 2:
                    // A food slot is picked by the weights in FoodProps. The amount is then drawn
                    // between that slot's lower and upper bounds.
                    int s = RandomX.I.Select(levelConfig.FoodProps);
                    int count = RandomX.I.Select(levelConfig.FoodLower[s], levelConfig.FoodUpper[s]);
                    role.GiveBonus(levelConfig.Foods[s], count, config.Name);
                    break;
                case 3:
                    role.GiveBonus(levelConfig.GetBonusInfos(), config.Name);
                    break;
                default:
                    // Unknown cell types pay nothing; they are only logged.
                    Log.Error($"Not support {nameof(YummyDrawPropConfig)} of type {cfg.Type}");
                    break;
            }
        }
        #endregion

        #region 安抚乌鸦
        /// <summary>
        /// 游戏开始
        /// </summary>
        /// <param name="self"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_YUMMY_FLAPPY_START(this ThemeComponent self, Role role, DData args)
        {
            // CheckYummyFlappyStart is given the theme before any null test here, so it is the
            // only guard on a missing theme.
            YummyFlappy theme = role.GetTheme<YummyFlappy>(args.QueryInt("id", 0));
            var valid = CheckYummyFlappyStart(self, role, theme);
            if (valid != null)
            {
                return ResponseUtil.CommonError(valid);
            }
            theme.JoinTimes++;
            theme.JoinTimesAll++;
            // A new Seed marks an open game. Only a BALANCE request that sends this value back is
            // accepted.
            theme.Seed = IdGenerater.GenerateId();
            return ResponseUtil.Success;
        }
        /// <summary>
        /// 游戏结算
        /// </summary>
        /// <param name="self"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_YUMMY_FLAPPY_BALANCE(this ThemeComponent self, Role role, DData args)
        {
            YummyFlappy theme = role.GetTheme<YummyFlappy>(args.QueryInt("id", 0));
            // Unlike START, this also turns down an expired activity, so a game started just
            // before the end cannot be scored.
            if (theme == null || theme.IsExpired())
            {
                return ResponseUtil.CommonError("Activity_Over");
            }
            long seed = args.QueryLong("seed", 0);
            // A seed of 0 or less never matches. This covers a missing field and a game already
            // settled or cancelled.
            if (seed <= 0 || seed != theme.Seed)
            {
                return ResponseUtil.CommonError("Data_Error");
            }
            // The seed is cleared before the score checks, so any BALANCE, even one rejected
            // below, uses up the game and cannot be replayed.
            theme.Seed = 0;

            int score = args.QueryInt("score", 0);

            // 总判断无敌时间不能超过9秒(3s * 3次)
            float totalInvincible = args.QueryFloat("totalInvincible", 0);
            // Invincible time above 9 seconds in total is rejected and logged.
            if (totalInvincible > 9)
            {
                role.LogError($"Flappy 总无敌时间太长，疑似作弊: {totalInvincible} 秒 积分: {score}");
                return ResponseUtil.CommonError("Data_Error");
            }

            // 实际的时间跟游戏记录的时间不能相差太远
            int realStartTime = args.QueryInt("realStartTime", 0);
            float realTime = args.QueryFloat("realTime", 0);
            int realBalanceTime = DateMgr.Game.Now;
            // costTime is server seconds since the client's start time. It is compared with the
            // elapsed time the client reports.
            int costTime = realBalanceTime - realStartTime;
            float diffTime = Math.Abs(realTime - costTime); // 考虑到延迟的问题，有差值就不统一按照制作时间来计算
            // The timing check applies only to scores above 5000. A gap of up to 90 seconds is
            // allowed for latency.
            if (score > 5000 && diffTime > 90)
            {
                role.LogError($"Flappy 实际时间偏差大于{diffTime}秒，疑似作弊: 服务端时间：{costTime} = {realBalanceTime} - {realStartTime}  客户端时间：{realTime} 积分: {score}");
                return ResponseUtil.CommonError("Data_Error");
            }

            int[] group = args.QueryIntArray("nums", false);
            int addScore = 0;
            int totalChange = 0;
            // nums is read as (kind, count) pairs. A trailing kind with no count is ignored by the
            // break below.
            for (int i = 0; i < group.Length; i += 2)
            {
                if (i == group.Length - 1)
                {
                    break;
                }
                // Kinds 1, 2 and 3 add points. Kinds 98 and 99 both add to the health lost. Other
                // kinds are ignored.
                switch (group[i])
                {
                    case 1:
                        addScore += group[i + 1];
                        break;
                    case 2:
                        addScore += 10 * group[i + 1];
                        break;
                    case 3:
                        // Kind 3 is worth GoldfishTickRate points per count; that constant is
                        // defined elsewhere in this partial class.
                        addScore += GoldfishTickRate * group[i + 1];
                        break;
                    case 98: totalChange += group[i + 1]; break;
                    case 99: totalChange += group[i + 1]; break;
                    default: break;
                }
            }
            // The claimed score may not be more than the rebuilt score, and at most 3 health may
            // be lost. Example: nums [1, 30, 2, 5] rebuilds to 30 + 50 = 80, so 80 is accepted and
            // 81 is not.
            if (addScore < score || totalChange > 3)
            {
                role.LogError($"Flappy 疑似作弊: 积分: {score}|{addScore}  实际扣除血量: {totalChange}");
                return ResponseUtil.CommonError("Data_Error");
            }
            // Daily and total scores grow with every accepted game. The rank is updated only when
            // the best score goes up.
            theme.DailyScore += score;
            theme.TotalScore += score;
            if (score > theme.MaxScore)
            {
                theme.MaxScore = score;
                self.TryInsertRank(role, theme, score);
            }
            return ResponseUtil.Success;
        }
        /// <summary>
        /// 购买游戏次数
        /// </summary>
        /// <param name="self"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_YUMMY_FLAPPY_BUY(this ThemeComponent self, Role role, DData args)
        {
            YummyFlappy theme = role.GetTheme<YummyFlappy>(args.QueryInt("id", 0));
            int num = args.QueryInt("num", 0);
            // num is checked in CheckYummyFlappyBuy; the price is then 50 diamonds per play, so
            // num 3 costs 150.
            var valid = CheckYummyFlappyBuy(self, role, theme, num);
            if (valid != null)
            {
                return ResponseUtil.CommonError(valid);
            }
            ThemesConfig config = theme.GetConfig();
            int useDiamond = num * 50;
            role.UseDiamond(useDiamond, config.Name);
            theme.BuyTimes += num;
            return ResponseUtil.Success;
        }
        /// <summary>
        /// 自动玩
        /// </summary>
        /// <param name="self"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_YUMMY_FLAPPY_AUTO(this ThemeComponent self, Role role, DData args)
        {
            YummyFlappy theme = role.GetTheme<YummyFlappy>(args.QueryInt("id", 0));
            var valid = CheckYummyFlappyStart(self, role, theme);
            if (valid != null)
            {
                return ResponseUtil.CommonError(valid);
            }
            // Auto play needs at least 3 games ever played and a two-entry bounds array in
            // CommonConfig.
            if (theme.JoinTimesAll < 3 || CommonConfig.YummyFlappyAutoScore.Length < 2)
            {
                return ResponseUtil.CommonError("Data_Error");
            }
            // The score is drawn between the two configured bounds and recorded like a settled
            // game.
            int score = RandomX.I.Next(
                CommonConfig.YummyFlappyAutoScore[0], 
                CommonConfig.YummyFlappyAutoScore[1]);
            // Any open seed is cleared, so a game started manually before this cannot be settled
            // afterwards.
            theme.Seed = 0;
            theme.JoinTimes++;
            theme.JoinTimesAll++;
            theme.DailyScore += score;
            theme.TotalScore += score;
            if (score > theme.MaxScore)
            {
                theme.MaxScore = score;
                self.TryInsertRank(role, theme, score);
            }
            // The random score is sent back under "score".
            return new("score", score);
        }
        #endregion

        #region 美味2048
        /// <summary>
        /// 游戏开始
        /// </summary>
        /// <param name="self"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_YUMMY_SYNTHESIS_START(this ThemeComponent self, Role role, DData args)
        {
            YummySynthesis theme = role.GetTheme<YummySynthesis>(args.QueryInt("id", 0));
            int level = args.QueryInt("level", 0);
            // The level asked for is passed to CheckYummySynthesisStart. The level actually
            // credited at BALANCE comes from that request's own "lv".
            var valid = CheckYummySynthesisStart(self, role, theme, level);
            if (valid != null)
            {
                return ResponseUtil.CommonError(valid);
            }
            theme.JoinTimes++;
            theme.JoinTimesAll++;
            theme.Seed = IdGenerater.GenerateId();
            return ResponseUtil.Success;
        }
        /// <summary>
        /// 游戏结算
        /// </summary>
        /// <param name="self"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_YUMMY_SYNTHESIS_BALANCE(this ThemeComponent self, Role role, DData args)
        {
            int lv = args.QueryInt("lv", 0);
            YummySynthesis theme = role.GetTheme<YummySynthesis>(args.QueryInt("id", 0));
            if (theme == null || theme.IsExpired())
            {
                return ResponseUtil.CommonError("Activity_Over");
            }
            long seed = args.QueryLong("seed", 0);
            if (seed <= 0 || seed != theme.Seed)
            {
                return ResponseUtil.CommonError("Data_Error");
            }
            //必须先校验作弊
            theme.Seed = 0;
            // A settled game counts as at least one join, even if none was recorded.
            if (theme.JoinTimes == 0)
            {
                theme.JoinTimes += 1;
            }
            int score = args.QueryInt("score", 0);
            int sc2 = 0;
            // "dic" maps a string index into YummySynthesisAddScroe to the number of times that
            // entry was earned. Leaving it out is rejected.
            DData data = args.QueryData("dic");
            if (data != null)
            {
                foreach (var d in data)
                {
                    // A key that is not a number or is outside the array rejects the whole result.
                    if (!int.TryParse(d.Key, out int idx) || idx < 0 || idx >= CommonConfig.YummySynthesisAddScroe.Length)
                    {
                        role.LogError($"{role.ActorId}:2048小游戏，疑似作弊:积分1: {score} 上传数据错误");
                        return ResponseUtil.CommonError("Data_Error");
                    }
                    int key = CommonConfig.YummySynthesisAddScroe[idx];
                    // Example: with YummySynthesisAddScroe [2, 4, 8] and dic {"0":3, "2":1}, the
                    // rebuilt score is 3×2 + 1×8 = 14.
                    sc2 += key * (int)d.Value;
                }
            }
            else
            {
                role.LogError($"{role.ActorId}:2048小游戏，疑似作弊:积分1: {score} 上传数据错误");
                return ResponseUtil.CommonError("Data_Error");
            }
            // The claimed score must match the rebuilt score exactly.
            if (score != sc2)
            {
                role.LogError($"{role.ActorId}:2048小游戏，疑似作弊:积分1: {score} 积分2: {sc2}");
                return ResponseUtil.CommonError("Data_Error");
            }

            // Only lv 1 to 3 is recorded. Any other lv returns Success with nothing stored, but
            // the seed is already used up.
            switch (lv)
            {
                case 1:
                    theme.DailyScore1 += score;
                    theme.TotalScore1 += score;
                    if (score > theme.MaxScore1)
                    {
                        theme.MaxScore1 = score;
                        // The rank value is the sum of the best scores of all three levels, so
                        // beating one level's best raises the combined rank.
                        self.TryInsertRank(role, theme, theme.MaxScore1 + theme.MaxScore2 + theme.MaxScore3);
                    }
                    break;
                case 2:
                    theme.DailyScore2 += score;
                    theme.TotalScore2 += score;
                    if (score > theme.MaxScore2)
                    {
                        theme.MaxScore2 = score;
                        self.TryInsertRank(role, theme, theme.MaxScore1 + theme.MaxScore2 + theme.MaxScore3);
                    }
                    break;
                case 3:
                    theme.DailyScore3 += score;
                    theme.TotalScore3 += score;
                    if (score > theme.MaxScore3)
                    {
                        theme.MaxScore3 = score;
                        self.TryInsertRank(role, theme, theme.MaxScore1 + theme.MaxScore2 + theme.MaxScore3);
                    }
                    break;
            }

            return ResponseUtil.Success;
        }
        /// <summary>
        /// 领取星数奖励
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_YUMMY_SYNTHESIS_STAR_REWARD(this ThemeComponent self, Role role, DData args)
        {
            int lv = args.QueryInt("lv", 0);
            YummySynthesis theme = role.GetTheme<YummySynthesis>(args.QueryInt("id", 0));
            if (theme == null)
            {
                return ResponseUtil.CommonError("Activity_Over");
            }
            // Every config of the given level is looked at. CheckCanBonus decides which ones pay,
            // and each paid one is marked so a repeat request skips it.
            var cfgGroup = YummySynthesisLevelConfigCategory.Instance.GetConfigs(lv);
            for (int i = 0, n = cfgGroup.Count; i < n; i++)
            {
                YummySynthesisLevelConfig cfg = cfgGroup[i];
                bool isCanBonus = theme.CheckCanBonus(cfg.Id);
                if (isCanBonus)
                {
                    role.GiveBonus(cfg.GetBonusInfos(), "美味2048");
                    theme.SetBonused(cfg.Id, true);
                }
            }
            return ResponseUtil.Success;
        }
        /// <summary>
        /// 购买游戏次数
        /// </summary>
        /// <param name="self"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_YUMMY_SYNTHESIS_BUY(this ThemeComponent self, Role role, DData args)
        {
            YummySynthesis theme = role.GetTheme<YummySynthesis>(args.QueryInt("id", 0));
            int num = args.QueryInt("num", 0);
            var valid = CheckYummySynthesisBuy(self, role, theme, num);
            if (valid != null)
            {
                return ResponseUtil.CommonError(valid);
            }
            ThemesConfig config = theme.GetConfig();
            // Same price as the other games: 50 diamonds per play.
            int useDiamond = num * 50;
            role.UseDiamond(useDiamond, config.Name);
            theme.BuyTimes += num;
            return ResponseUtil.Success;
        }
        /// <summary>
        /// 自动玩
        /// </summary>
        /// <param name="self"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_YUMMY_SYNTHESIS_AUTO(this ThemeComponent self, Role role, DData args)
        {
            YummySynthesis theme = role.GetTheme<YummySynthesis>(args.QueryInt("id", 0));
            if (theme == null)
            {
                return ResponseUtil.CommonError("Activity_Over");
            }

            // The auto level follows theme.Step: below 2 gives level 1, 2 or 3 gives level 2, and
            // 4 or more gives level 3.
            int lv = 1;
            if (theme.Step >= 2)
            {
                lv = 2;
            }
            if (theme.Step >= 4)
            {
                lv = 3;
            }

            var valid = CheckYummySynthesisStart(self, role, theme, lv);
            if (valid != null)
            {
                return ResponseUtil.CommonError(valid);
            }
            theme.JoinTimes++;
            theme.JoinTimesAll++;

            // Each level has a (low, high) pair in YummySynthesisAutoScore. Level 2 reads entries
            // 2 and 3.
            int index = (lv - 1) * 2;
            // The +1 on the upper bound lets the configured high value itself be drawn.
            int score = RandomX.I.Next(
                CommonConfig.YummySynthesisAutoScore[index],
                CommonConfig.YummySynthesisAutoScore[index + 1] + 1);
            int topScore = 0;
            switch (lv)
            {
                case 1:
                    theme.DailyScore1 += score;
                    theme.TotalScore1 += score;
                    if (score > theme.MaxScore1)
                    {
                        theme.MaxScore1 = score;
                        self.TryInsertRank(role, theme, theme.MaxScore1 + theme.MaxScore2 + theme.MaxScore3);
                    }
                    // topScore is the best score for the level that was auto-played, after this
                    // result is counted.
                    topScore = theme.MaxScore1;
                    break;
                case 2:
                    theme.DailyScore2 += score;
                    theme.TotalScore2 += score;
                    if (score > theme.MaxScore2)
                    {
                        theme.MaxScore2 = score;
                        self.TryInsertRank(role, theme, theme.MaxScore1 + theme.MaxScore2 + theme.MaxScore3);
                    }
                    topScore = theme.MaxScore2;
                    break;
                case 3:
                    theme.DailyScore3 += score;
                    theme.TotalScore3 += score;
                    if (score > theme.MaxScore3)
                    {
                        theme.MaxScore3 = score;
                        self.TryInsertRank(role, theme, theme.MaxScore1 + theme.MaxScore2 + theme.MaxScore3);
                    }
                    topScore = theme.MaxScore3;
                    break;
            }
            // "s" is this run's score and "s1" is the level's best score.
            return new("s", score, "s1", topScore);
        }
        #endregion

        #region 泡泡龙
        /// <summary>
        /// 游戏开始
        /// </summary>
        /// <param name="self"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_HALLOWEEN_BUBBLE_START(this ThemeComponent self, Role role, DData args)
        {
            BubbleDragon theme = role.GetTheme<BubbleDragon>(args.QueryInt("id", 0));
            int level = args.QueryInt("level", 0);
            // Same start flow as the other games: validate, count the join, then issue the seed
            // that BALANCE must send back.
            var valid = CheckBubbleDragonStart(self, role, theme, level);
            if (valid != null)
            {
                return ResponseUtil.CommonError(valid);
            }
            theme.JoinTimes++;
            theme.JoinTimesAll++;
            theme.Seed = IdGenerater.GenerateId();
            return ResponseUtil.Success;
        }
        /// <summary>
        /// 游戏结算
        /// </summary>
        /// <param name="self"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_HALLOWEEN_BUBBLE_BALANCE(this ThemeComponent self, Role role, DData args)
        {
            int lv = args.QueryInt("lv", 0);
            BubbleDragon theme = role.GetTheme<BubbleDragon>(args.QueryInt("id", 0));
            if (theme == null || theme.IsExpired())
            {
                return ResponseUtil.CommonError("Activity_Over");
            }
            long seed = args.QueryLong("seed", 0);
            if (seed <= 0 || seed != theme.Seed)
            {
                return ResponseUtil.CommonError("Data_Error");
            }
            // The seed is cleared before the score check, so a rejected result still uses up the
            // game.
            theme.Seed = 0;

            int score = args.QueryInt("score", 0);
            int sc2 = 0;
            DData data = args.QueryData("check");
            if (data != null)
            {
                // lv must be 1 or higher, and both of its coefficient entries must exist in
                // HalloweenBubbleAddScroe.
                if (lv < 1 || ((lv - 1) * 2) + 1 >= CommonConfig.HalloweenBubbleAddScroe.Length)
                {
                    role.LogError($"{role.ActorId}:泡泡龙，疑似作弊:积分1: {score} 上传数据错误");
                    return ResponseUtil.CommonError("Data_Error");
                }
                // Each level has a pair of coefficients. Level 2 uses entries 2 and 3.
                int co = CommonConfig.HalloweenBubbleAddScroe[(lv - 1) * 2];
                int co2 = CommonConfig.HalloweenBubbleAddScroe[((lv - 1) * 2) + 1];
                // Example: coefficients 10 and 50 with k1 4 and k2 1 rebuild to 40 + 50 = 90,
                // which must equal the claimed score.
                sc2 += co * data.QueryInt("k1", 0);
                sc2 += co2 * data.QueryInt("k2", 0);
                if (score != sc2)
                {
                    role.LogError($"{role.ActorId}:泡泡龙，疑似作弊:积分1: {score} 积分2: {sc2}");
                    return ResponseUtil.CommonError("Data_Error");
                }
            }
            else
            {
                role.LogError($"{role.ActorId}:泡泡龙，疑似作弊:积分1: {score} 上传数据错误");
                return ResponseUtil.CommonError("Data_Error");
            }

            // As in the other games, only lv 1 to 3 is stored, and the rank uses the sum of the
            // three best scores.
            switch (lv)
            {
                case 1:
                    theme.DailyScore1 += score;
                    theme.TotalScore1 += score;
                    if (score > theme.MaxScore1)
                    {
                        theme.MaxScore1 = score;
                        self.TryInsertRank(role, theme, theme.MaxScore1 + theme.MaxScore2 + theme.MaxScore3);
                    }
                    break;
                case 2:
                    theme.DailyScore2 += score;
                    theme.TotalScore2 += score;
                    if (score > theme.MaxScore2)
                    {
                        theme.MaxScore2 = score;
                        self.TryInsertRank(role, theme, theme.MaxScore1 + theme.MaxScore2 + theme.MaxScore3);
                    }
                    break;
                case 3:
                    theme.DailyScore3 += score;
                    theme.TotalScore3 += score;
                    if (score > theme.MaxScore3)
                    {
                        theme.MaxScore3 = score;
                        self.TryInsertRank(role, theme, theme.MaxScore1 + theme.MaxScore2 + theme.MaxScore3);
                    }
                    break;
            }

            return ResponseUtil.Success;
        }
        /// <summary>
        /// 购买游戏次数
        /// </summary>
        /// <param name="self"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_HALLOWEEN_BUBBLE_BUY(this ThemeComponent self, Role role, DData args)
        {
            BubbleDragon theme = role.GetTheme<BubbleDragon>(args.QueryInt("id", 0));
            int num = args.QueryInt("num", 0);
            var valid = CheckBubbleDragonBuy(self, role, theme, num);
            if (valid != null)
            {
                return ResponseUtil.CommonError(valid);
            }
            ThemesConfig config = theme.GetConfig();
            // 50 diamonds per play, after CheckBubbleDragonBuy has accepted num.
            int useDiamond = num * 50;
            role.UseDiamond(useDiamond, config.Name);
            theme.BuyTimes += num;
            return ResponseUtil.Success;
        }
        /// <summary>
        /// 领取星数奖励
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_HALLOWEEN_BUBBLE_STAR_REWARD(this ThemeComponent self, Role role, DData args)
        {
            int lv = args.QueryInt("lv", 0);
            BubbleDragon theme = role.GetTheme<BubbleDragon>(args.QueryInt("id", 0));
            if (theme == null)
            {
                return ResponseUtil.CommonError("Activity_Over");
            }
            // Claimable configs of the given level are paid and marked, as in the other star
            // reward handlers.
            var cfgGroup = HalloweenBubbleLevelConfigCategory.Instance.GetConfigs(lv);
            for (int i = 0, n = cfgGroup.Count; i < n; i++)
            {
                HalloweenBubbleLevelConfig cfg = cfgGroup[i];
                bool isCanBonus = theme.CheckCanBonus(cfg.Id);
                if (isCanBonus)
                {
                    role.GiveBonus(cfg.GetBonusInfos(), "泡泡龙");
                    theme.SetBonused(cfg.Id, true);
                }
            }
            return ResponseUtil.Success;
        }
        /// <summary>
        /// 自动玩
        /// </summary>
        /// <param name="self"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_HALLOWEEN_BUBBLE_AUTO(this ThemeComponent self, Role role, DData args)
        {
            BubbleDragon theme = role.GetTheme<BubbleDragon>(args.QueryInt("id", 0));
            if (theme == null)
            {
                return ResponseUtil.CommonError("Activity_Over");
            }

            // Step maps to a level in the same way as the 2048 auto play.
            int lv = 1;
            if (theme.Step >= 2)
            {
                lv = 2;
            }
            if (theme.Step >= 4)
            {
                lv = 3;
            }

            var valid = CheckBubbleDragonStart(self, role, theme, lv);
            if (valid != null)
            {
                return ResponseUtil.CommonError(valid);
            }
            theme.JoinTimes++;
            theme.JoinTimesAll++;

            // Level lv reads the pair (lv-1)*2 and (lv-1)*2+1 from BubbleAutoScore, with the upper
            // bound made inclusive by the +1.
            int index = (lv - 1) * 2;
            int score = RandomX.I.Next(
                CommonConfig.BubbleAutoScore[index],
                CommonConfig.BubbleAutoScore[index + 1] + 1);
            int topScore = 0;
            switch (lv)
            {
                case 1:
                    theme.DailyScore1 += score;
                    theme.TotalScore1 += score;
                    if (score > theme.MaxScore1)
                    {
                        theme.MaxScore1 = score;
                        self.TryInsertRank(role, theme, theme.MaxScore1 + theme.MaxScore2 + theme.MaxScore3);
                    }
                    topScore = theme.MaxScore1;
                    break;
                case 2:
                    theme.DailyScore2 += score;
                    theme.TotalScore2 += score;
                    if (score > theme.MaxScore2)
                    {
                        theme.MaxScore2 = score;
                        self.TryInsertRank(role, theme, theme.MaxScore1 + theme.MaxScore2 + theme.MaxScore3);
                    }
                    topScore = theme.MaxScore2;
                    break;
                case 3:
                    theme.DailyScore3 += score;
                    theme.TotalScore3 += score;
                    if (score > theme.MaxScore3)
                    {
                        theme.MaxScore3 = score;
                        self.TryInsertRank(role, theme, theme.MaxScore1 + theme.MaxScore2 + theme.MaxScore3);
                    }
                    topScore = theme.MaxScore3;
                    break;
            }
            return new("s", score, "s1", topScore);
        }
        #endregion

        #region 跳一跳
        /// <summary>
        /// 跳一跳游戏开始
        /// </summary>
        /// <param name="self"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_JUMPMAPGAME_START(this ThemeComponent self, Role role, DData args)
        {
            ThemeJumpMapGame theme = role.GetTheme<ThemeJumpMapGame>(args.QueryInt("id", 0));
            int level = args.QueryInt("level", 0);
            // Validation of the level and play count happens in CheckJumpMapGameStart. Passing it
            // opens a game with a new seed.
            var valid = CheckJumpMapGameStart(self, role, theme, level);
            if (valid != null)
            {
                return ResponseUtil.CommonError(valid);
            }
            theme.JoinTimes++;
            theme.JoinTimesAll++;
            theme.Seed = IdGenerater.GenerateId();
            return ResponseUtil.Success;
        }
        /// <summary>
        /// 跳一跳游戏结算
        /// </summary>
        /// <param name="self"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_JUMPMAPGAME_BALANCE(this ThemeComponent self, Role role, DData args)
        {
            int lv = args.QueryInt("lv", 0);
            ThemeJumpMapGame theme = role.GetTheme<ThemeJumpMapGame>(args.QueryInt("id", 0));
            if (theme == null || theme.IsExpired())
            {
                return ResponseUtil.CommonError("Activity_Over");
            }
            long seed = args.QueryLong("seed", 0);
            if (seed <= 0 || seed != theme.Seed)
            {
                return ResponseUtil.CommonError("Data_Error");
            }
            // As in the other games, the seed is single-use and is cleared before any check.
            theme.Seed = 0;

            int score = args.QueryInt("score", 0);
            int sc2 = 0;
            DData data = args.QueryData("dic");
            if (data != null)
            {
                foreach (KeyValuePair<string, object> d in data)
                {
                    // Key "3" holds a separate count, not points, so it is left out of the score
                    // sum.
                    if (d.Key == "3")
                    {
                        continue;
                    }
                    // Here each key is the point value itself. Example: {"1":5, "2":3, "3":1}
                    // rebuilds to 1×5 + 2×3 = 11.
                    int key = int.Parse(d.Key);
                    sc2 += key * (int)d.Value;
                }
                // The score must match exactly before the "3" count is checked.
                if (score != sc2)
                {
                    role.LogError($"{role.ActorId}:跳一跳，疑似作弊:积分1: {score} 积分2: {sc2}");
                    return ResponseUtil.CommonError("Data_Error");
                }
                // A "3" count of 3 or more rejects the result even when the score matches.
                if (data.QueryInt("3", 0) >= 3)
                {
                    return ResponseUtil.CommonError("Data_Error");
                }
            }
            else
            {
                role.LogError($"{role.ActorId}:跳一跳，疑似作弊:积分1: {score} 上传数据错误");
                return ResponseUtil.CommonError("Data_Error");
            }

            // Scores are stored per level as in the other games; an lv outside 1 to 3 stores
            // nothing.
            switch (lv)
            {
                case 1:
                    theme.DailyScore1 += score;
                    theme.TotalScore1 += score;
                    if (score > theme.MaxScore1)
                    {
                        theme.MaxScore1 = score;
                        self.TryInsertRank(role, theme, theme.MaxScore1 + theme.MaxScore2 + theme.MaxScore3);
                    }
                    break;
                case 2:
                    theme.DailyScore2 += score;
                    theme.TotalScore2 += score;
                    if (score > theme.MaxScore2)
                    {
                        theme.MaxScore2 = score;
                        self.TryInsertRank(role, theme, theme.MaxScore1 + theme.MaxScore2 + theme.MaxScore3);
                    }
                    break;
                case 3:
                    theme.DailyScore3 += score;
                    theme.TotalScore3 += score;
                    if (score > theme.MaxScore3)
                    {
                        theme.MaxScore3 = score;
                        self.TryInsertRank(role, theme, theme.MaxScore1 + theme.MaxScore2 + theme.MaxScore3);
                    }
                    break;
            }

            return ResponseUtil.Success;
        }
        /// <summary>
        /// 跳一跳购买游戏次数
        /// </summary>
        /// <param name="self"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_JUMPMAPGAME_BUY(this ThemeComponent self, Role role, DData args)
        {
            ThemeJumpMapGame theme = role.GetTheme<ThemeJumpMapGame>(args.QueryInt("id", 0));
            int num = args.QueryInt("num", 0);
            var valid = CheckJumpMapGameBuy(self, role, theme, num);
            if (valid != null)
            {
                return ResponseUtil.CommonError(valid);
            }
            ThemesConfig config = theme.GetConfig();
            // 50 diamonds per play.
            int useDiamond = num * 50;
            role.UseDiamond(useDiamond, config.Name);
            theme.BuyTimes += num;
            return ResponseUtil.Success;
        }
        /// <summary>
        /// 跳一跳领取星数奖励
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_JUMPMAPGAME_STAR_REWARD(this ThemeComponent self, Role role, DData args)
        {
            int lv = args.QueryInt("lv", 0);
            ThemeJumpMapGame theme = role.GetTheme<ThemeJumpMapGame>(args.QueryInt("id", 0));
            if (theme == null)
            {
                return ResponseUtil.CommonError("Activity_Over");
            }
            // Claimable configs of the given level are paid and marked as claimed.
            var cfgGroup = JumpMapGameLevelConfigCategory.Instance.GetConfigs(lv);
            for (int i = 0, n = cfgGroup.Count; i < n; i++)
            {
                JumpMapGameLevelConfig cfg = cfgGroup[i];
                bool isCanBonus = theme.CheckCanBonus(cfg.Id);
                if (isCanBonus)
                {
                    role.GiveBonus(cfg.GetBonusInfos(), "跳一跳");
                    theme.SetBonused(cfg.Id, true);
                }
            }
            return ResponseUtil.Success;
        }
        /// <summary>
        /// 跳一跳次数复活
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static async ETTask<DData> CMD_JUMPMAPGAME_REVIVE(this ThemeComponent self, Role role, DData args)
        {
            // Reviving only takes 50 diamonds. No theme state is read or changed here.
            if (!role.CheckDiamond(50))
            {
                return ResponseUtil.CommonError("NotEnough_Diamond");
            }
            // The payment is logged under the game's name, since no theme config is fetched.
            role.UseDiamond(50, "跳一跳");
            return ResponseUtil.Success;
        }
        #endregion

    }
}
