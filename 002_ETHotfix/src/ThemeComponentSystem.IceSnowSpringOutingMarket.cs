/*
 * Handles client commands for several seasonal activities as extension methods on ThemeComponent:
 * ice-snow draw, house and VIP card; spring-outing VIP, draw, wish tree and kite mini-game; market
 * draw, exchange and star draw; and a stacking mini-game. Most commands look up the role's
 * activity state by the "id" argument, run a check helper that returns an error key or null, then
 * change that state and the role's items, and return ResponseUtil.Success, an error, or a DData of
 * exported bonuses. The two local draw routines share one pattern: cost tickets, give fixed extra
 * items, roll weighted prizes with a 200-draw pity counter, and push a running score into the rank
 * via TryInsertRank. The kite and stacking games take two steps: a start command stores a seed or
 * token on the theme, and the balance command must send it back, which ties each result to one
 * started run.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Net.Http;
using ETModel;
using Newtonsoft.Json.Linq;
using System.Linq;
using MongoDB.Bson;

namespace ETHotfix
{
    public static partial class ThemeComponentSystem
    {
        /// <summary>
        /// Switches the active prize pool of an ice-snow draw; the pool number is accepted only if
        /// it is a key of the theme's config map, otherwise DrawPool keeps its old value.
        /// </summary>
        public static async ETTask<DData> CMD_ICESNOW_DRAW_CHANGE(this ThemeComponent self, Role role, DData args)
        {
            int themeId = args.QueryInt("id");
            IceSnowDraw theme = role.GetTheme<IceSnowDraw>(themeId);
            if (theme == null || theme.IsExpired())
            {
                return ResponseUtil.CommonError("Activity_Over");
            }

            int pool = args.QueryInt("pool");
            var configs = theme.GetConfigs();
            if (!configs.ContainsKey(pool))
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            theme.DrawPool = pool;
            return ResponseUtil.Success;
        }

        /// <summary>
        /// Replaces the diamond task of the given task type with a random one and restarts its
        /// progress.
        /// </summary>
        public static async ETTask<DData> CMD_ICESNOW_HOUSE_REFRESH(this ThemeComponent self, Role role, DData args)
        {
            int taskType = args.QueryInt("task");
            IceSnowHouse theme = role.GetTheme<IceSnowHouse>(args.QueryInt("id"));
            // The check helper returns null when the refresh is allowed and an error key
            // otherwise.
            var test = CheckIceSnowHouseTaskRefresh(SingleComponent<ThemeComponent>.Instance, role, theme, taskType); if (test != null) return ResponseUtil.CommonError(test);
            var (task, prog) = theme.GetRandomTask(taskType);
            // The new task and its target progress are stored before the progress for this task
            // type is cleared, so the new task starts from zero.
            IceSnowHouse.DiamondTaskFlag.Set(theme, task, prog);
            theme.ClearDiamondTasskProg(taskType);
            return ResponseUtil.Success;
        }

        /// <summary>
        /// Pays out the house's accumulated Diamond value as item 1002, counts one more claim in
        /// ProgValue, then zeroes Diamond so the same amount cannot be claimed twice.
        /// </summary>
        public static async ETTask<DData> CMD_ICESNOW_HOUSE_BOX(this ThemeComponent self, Role role, DData args)
        {
            IceSnowHouse theme = role.GetTheme<IceSnowHouse>(args.QueryInt("id"));
            var test = CheckIceSnowHouseReceive(SingleComponent<ThemeComponent>.Instance, role, theme); if (test != null) return ResponseUtil.CommonError(test);
            role.GiveBonus(1002, theme.Diamond, theme.GetConfig().Name);
            theme.ProgValue += 1;
            theme.Diamond = 0;
            return ResponseUtil.Success;
        }

        /// <summary>
        /// 领取贵宾卡奖励
        /// </summary>
        public static async ETTask<DData> CMD_ICESNOW_VIP_REC(this ThemeComponent self, Role role, DData args)
        {
            IceSnowVip theme = role.GetTheme<IceSnowVip>(args.QueryInt("id"));
            if (theme == null || theme.IsExpired())
            {
                return ResponseUtil.CommonError("Activity_Over");
            }

            // ProgValue holds the claimable amount; zero or below means there is nothing to
            // collect.
            if (theme.ProgValue <= 0)
            {
                return ResponseUtil.CommonError("Theme_IceSnow_Vip_Empty");
            }

            // The reward item is the first bonus of the category entry at (0, 0) and ProgValue is
            // the amount, so ProgValue 5 gives five of that item before being reset to zero.
            ThemeConfig cfg = theme.GetConfig().GetCategory2<ThemeConfigCategory>().GetConfig(0, 0);

            role.GiveBonus(cfg.GetFirstBonus().ClassId, theme.ProgValue, theme.GetConfig().Name);
            theme.ProgValue = 0;
            return ResponseUtil.Success;
        }

        /// <summary>
        /// 执行冰雪抽奖
        /// </summary>
        private static (DData, bool) DoIceSnowDraw(this ThemeComponent self, Role role, IceSnowDraw theme, int num, int pool = 0, int scoreValue = 1)
        {
            // Returns (null, false) without costing anything when the theme has no draw-prop
            // category; every later step changes the role, so the caller must check the flag.
            ThemesConfig cfg = theme.GetConfig();
            ThemeDrawPropConfigCategory drawCfg = cfg.GetCategory3<ThemeDrawPropConfigCategory>();
            if (drawCfg == null)
            {
                return (null, false);
            }

            //消耗道具
            role.CostItem(cfg.GetItem(), num, cfg.Name);

            //额外赠送的商品
            int[] items = cfg.GetItems();
            // Extra gifts pair config items with the common amounts by index, up to the shorter
            // array; with 3 items and 2 amounts {2, 0}, num 10 gives 20 of items[0] and skips
            // items[1].
            int extraItemCount = Math.Min(items.Length, CommonConfig.IceSnowDrawExtraItems.Length);
            for (int i = 0; i < extraItemCount; i++)
            {
                if (CommonConfig.IceSnowDrawExtraItems[i] <= 0) continue;
                role.GiveBonus(items[i], CommonConfig.IceSnowDrawExtraItems[i] * num, cfg.Name);
            }

            // The bonus export is taken here, so the response starts with the extra gifts; each
            // prize below is added under a fresh uid key, so repeated prizes do not overwrite each
            // other.
            DData oBonusAll = role.ExportBonus();

            // ProgValue and ProgValue3 count draws, while ProgValue2 is weighted by scoreValue and
            // is what feeds the rank.
            theme.ProgValue += num;
            theme.ProgValue2 += num * scoreValue;
            theme.ProgValue3 += num;

            // A pool of 0 or less falls back to the theme ID as the pool key.
            pool = pool > 0 ? pool : theme.ID;
            List<ThemeDrawPropConfig> configs = drawCfg.GetConfigs(pool);
            List<int> weights = drawCfg.GetWeights(pool);
            for (int i = 0; i < num; i++)
            {
                theme.DrawCount += 1;
                int index = 0; //每抽200次后保底获得存钱罐
                // DrawCount counts up per draw; once it reaches 200 the random roll is skipped and
                // entry 0 is forced.
                if (theme.DrawCount < 200)
                {
                    index = RandomX.I.Select(weights);
                }
                // Any entry-0 result, forced or rolled, resets the counter, so with draws 1 to 199
                // missing entry 0 the 200th draw is guaranteed to hit it.
                if (index == 0)
                {
                    theme.DrawCount = 0;
                }

                // The weight list and the config list must share the same order, because the
                // rolled weight index is used directly as the config index.
                ThemeDrawPropConfig con = configs[index];
                role.GiveBonus(con.ItemId, con.Num, cfg.Name, 1);

                if (con.IsBroadcast)
                {
                    role.Player.Horn(HornType.IceSnowDraw, role.Name, con.ItemId, con.Num);
                }
                long uidvalue = IdGenerater.GenerateId();
                oBonusAll.Add(RadixHelper.UID(uidvalue), RewardInfo.Create(uidvalue, con.ItemId, con.Num).Export());
            }

            role.AddDailyRecord(1022, num); //本日完成N次冰雪大作战抽奖

            //插入排行榜
            long stepTime = cfg.GetStepTime(theme);
            // With scoreValue 1 the rank value equals the accumulated ProgValue2, inserted with
            // the step time of the current period.
            TryInsertRank(self, role, theme, theme.ProgValue2 * scoreValue, stepTime);
            return (oBonusAll, true);
        }

        /// <summary>
        /// 领取贵宾卡奖励
        /// </summary>
        public static async ETTask<DData> CMD_SPRINGOUTING_VIP_REC(this ThemeComponent self, Role role, DData args)
        {
            Theme theme = role.GetTheme(args.QueryInt("id"));

            // The shared festival VIP check returns null or empty when the claim is allowed, else
            // an error key.
            string error = theme.CheckFestivalVipClaim();
            if (!string.IsNullOrEmpty(error))
            {
                return ResponseUtil.CommonError(error);
            }

            // Same payout as the ice-snow VIP card: ProgValue of the first bonus item at category
            // (0, 0), then ProgValue is reset.
            ThemeConfig cfg = theme.GetConfig().GetCategory2<ThemeConfigCategory>().GetConfig(0, 0);

            role.GiveBonus(cfg.GetFirstBonus().ClassId, theme.ProgValue, theme.GetConfig().Name);
            theme.ProgValue = 0;
            return ResponseUtil.Success;
        }

        /// <summary>
        /// 召唤
        /// </summary>
        public static async ETTask<DData> CMD_SPRINGOUTING_DRAW(this ThemeComponent self, Role role, DData args)
        {
            SpringOutingDraw theme = role.GetTheme<SpringOutingDraw>(args.QueryInt("id"));
            int num = args.QueryInt("num");

            // A zero or negative count is rejected before the check helper, so num is positive
            // from here on.
            if (num <= 0)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            var test = CheckSpringOutingDraw(self, role, theme, num); if (test != null) return ResponseUtil.CommonError(test);
            // Draws from the pool chosen with CMD_SPRINGOUTING_DRAW_CHANGE, or from the theme ID
            // pool while DrawPool is still 0, with a score weight of 1.
            var (oData, success) = DoSpringOutingDraw(self, role, theme, num, theme.DrawPool, 1);
            if (!success) { return ResponseUtil.CommonError("Data_Error"); }
            return oData;
        }

        /// <summary>
        /// 执行抽奖
        /// </summary>
        private static (DData, bool) DoSpringOutingDraw(this ThemeComponent self, Role role, SpringOutingDraw theme, int num, int pool = 0, int scoreValue = 1)
        {
            // Mirrors DoIceSnowDraw step for step, differing only in the extra-gift amounts, the
            // broadcast horn type and the daily record key.
            ThemesConfig cfg = theme.GetConfig();
            ThemeDrawPropConfigCategory drawCfg = cfg.GetCategory3<ThemeDrawPropConfigCategory>();
            if (drawCfg == null)
            {
                return (null, false);
            }

            //消耗道具
            role.CostItem(cfg.GetItem(), num, cfg.Name);

            //额外赠送的商品
            int[] items = cfg.GetItems();
            int extraItemCount = Math.Min(items.Length, CommonConfig.SpringOutingDrawExtraItems.Length);
            for (int i = 0; i < extraItemCount; i++)
            {
                // Entries of zero or less in the common extra-amount array skip that item.
                if (CommonConfig.SpringOutingDrawExtraItems[i] <= 0) continue;
                role.GiveBonus(items[i], CommonConfig.SpringOutingDrawExtraItems[i] * num, cfg.Name);
            }

            // Extra gifts given above are exported first; each draw prize is then appended under
            // its own generated uid.
            DData oBonusAll = role.ExportBonus();

            theme.ProgValue += num;
            theme.ProgValue2 += num * scoreValue;
            theme.ProgValue3 += num;

            // DrawPool of 0 means the theme ID is used as the pool key.
            pool = pool > 0 ? pool : theme.ID;
            List<ThemeDrawPropConfig> configs = drawCfg.GetConfigs(pool);
            List<int> weights = drawCfg.GetWeights(pool);

            for (int i = 0; i < num; i++)
            {
                // Same pity rule as the ice-snow draw: the 200th draw since the last entry-0 prize
                // forces entry 0, and any entry-0 prize restarts the count.
                theme.DrawCount += 1;
                int index = 0; //每抽200次后保底获得存钱罐
                if (theme.DrawCount < 200)
                {
                    index = RandomX.I.Select(weights);
                }
                if (index == 0)
                {
                    theme.DrawCount = 0;
                }

                ThemeDrawPropConfig con = configs[index];
                role.GiveBonus(con.ItemId, con.Num, cfg.Name, 1);

                if (con.IsBroadcast)
                {
                    role.Player.Horn(HornType.SpringOutingDraw, role.Name, con.ItemId, con.Num);
                }
                long uidvalue = IdGenerater.GenerateId();
                oBonusAll.Add(RadixHelper.UID(uidvalue), RewardInfo.Create(uidvalue, con.ItemId, con.Num).Export());
            }

            role.AddDailyRecord(1027, num); //本日完成N次抽奖

            //插入排行榜
            long stepTime = cfg.GetStepTime(theme);
            // Rank value is the accumulated weighted score; with scoreValue 1 that is ProgValue2.
            TryInsertRank(self, role, theme, theme.ProgValue2 * scoreValue, stepTime);
            return (oBonusAll, true);
        }

        /// <summary>
        /// 切换召唤卡池
        /// </summary>
        public static async ETTask<DData> CMD_SPRINGOUTING_DRAW_CHANGE(this ThemeComponent self, Role role, DData args)
        {
            // Stores the chosen pool in DrawPool, which CMD_SPRINGOUTING_DRAW passes to the draw;
            // unknown pool keys are rejected and leave the old pool.
            int themeId = args.QueryInt("id");
            SpringOutingDraw theme = role.GetTheme<SpringOutingDraw>(themeId);
            if (theme == null || theme.IsExpired())
            {
                return ResponseUtil.CommonError("Activity_Over");
            }

            int pool = args.QueryInt("pool");
            var configs = theme.GetConfigs();
            if (!configs.ContainsKey(pool))
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            theme.DrawPool = pool;
            return ResponseUtil.Success;
        }

        /// <summary>
        /// 许愿树
        /// </summary>
        public static async ETTask<DData> CMD_SPRINGOUTING_WISH_SELECT(this ThemeComponent self, Role role, DData args)
        {
            // The client sends the cell number; it must exist in the wish category, or the command
            // fails before any check.
            int no = args.QueryInt("item"); //开的格子
            SpringOutingWish theme = role.GetTheme<SpringOutingWish>(args.QueryInt("id"));
            var cfg = theme.GetCategory().Get(no);
            if (cfg == null)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            var test = CheckSpringOutingWish(self, role, theme, no); if (test != null) return ResponseUtil.CommonError(test);
            // Acts as a toggle: a selected cell is always deselected, while an unselected cell is
            // selected only when its config has no lock.
            if (theme.CheckBonusSelect(no))
            {
                theme.SetBonusSelect(no, false);
            }
            else if (!(cfg as SpringOutingWishConfig).HasLock)
            {
                theme.SetBonusSelect(no, true);
            }
            return ResponseUtil.Success;
        }

        /// <summary>
        /// 纸鸢奇遇开始
        /// </summary>
        public static async ETTask<DData> CMD_SPRINGOUTING_PAPERKITE_START(this ThemeComponent self, Role role, DData args)
        {
            PaperKite theme = role.GetTheme<PaperKite>(args.QueryInt("id"));
            var test = CheckPaperKiteStart(self, role, theme); if (test != null) return ResponseUtil.CommonError(test);
            // The tutorial flag decides the path: a tutorial run leaves JoinTimes alone and sets
            // TotalTimes to 0, which makes the balance step accept the run without scoring it.
            bool isNewbie = !role.Profile.GetTutorialFinish("PaperKite");
            if (!isNewbie)
            {
                theme.JoinTimes++;
                theme.TotalTimes++;
            }
            else
            {
                theme.TotalTimes = 0;
            }
            // A fresh seed marks one started run; CMD_SPRINGOUTING_PAPERKITE_BALANCE must send the
            // same value.
            theme.Seed = IdGenerater.GenerateId();
            return ResponseUtil.Success;
        }

        /// <summary>
        /// 纸鸢奇遇结算
        /// </summary>
        public static async ETTask<DData> CMD_SPRINGOUTING_PAPERKITE_BALANCE(this ThemeComponent self, Role role, DData args)
        {
            PaperKite theme = role.GetTheme<PaperKite>(args.QueryInt("id"));
            if (theme == null || theme.IsExpired())
            {
                return ResponseUtil.CommonError("Activity_Over");
            }

            long seed = args.QueryLong("seed");
            // The seed must be positive and match the stored one, so a balance without a start, or
            // a repeated balance, fails here.
            if (seed <= 0 || seed != theme.Seed)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            // The seed is cleared before the result checks, so a rejected result also uses up the
            // run and cannot be sent again.
            theme.Seed = 0;
            // TotalTimes is 0 after a tutorial start, so that run ends here with success and no
            // score.
            if (theme.TotalTimes <= 0)
            {
                return ResponseUtil.Success;
            }

            int score = args.QueryInt("score");
            float time = args.QueryFloat("time");
            float totalInvincible = args.QueryFloat("totalInvincible");
            int shield = args.QueryInt("shield");
            int maxCombo = args.QueryInt("maxCombo");
            if (score < 0 || time < 0 || totalInvincible < 0 || shield < 0 || maxCombo < 0)
            {
                role.LogError($"PaperKite 存在负值参数，疑似作弊: score={score} time={time} invincible={totalInvincible} shield={shield} combo={maxCombo}");
                return ResponseUtil.CommonError("Data_Error");
            }

            // Shields are capped at 10 before computing the invincibility budget: 3 seconds plus
            // one per shield, plus one more with the VIP shield; e.g. shield 4 with VIP gives 8
            // seconds, and up to 10 are accepted.
            shield = Math.Min(shield, 10);
            int maxInvincibleSecond = 3 + shield;
            bool hasVipShield = theme.HasPaperKiteVipShield();
            if (hasVipShield)
            {
                maxInvincibleSecond += 1;
            }
            if (totalInvincible > maxInvincibleSecond * 1f + 2f)
            {
                role.LogError($"PaperKite 总无敌时间太长，疑似作弊: {totalInvincible} 秒 积分: {score}");
                return ResponseUtil.CommonError("Data_Error");
            }

            int[] nums = args.QueryIntArray("nums");
            int dirtyCount = 0;
            int costHp = 0;
            // nums holds (item number, count) pairs; an odd trailing value has no count and is
            // dropped.
            for (int i = 0; i < nums.Length; i += 2)
            {
                if (i == nums.Length - 1) break;
                int itemNo = nums[i];
                int itemNum = nums[i + 1];
                if (itemNum < 0)
                {
                    role.LogError($"PaperKite 道具数量为负，疑似作弊: itemNo={itemNo} itemNum={itemNum}");
                    return ResponseUtil.CommonError("Data_Error");
                }
                // Item 1 counts hits taken, items 2 and 3 add score capacity per use from the
                // first value of their gift config, and all other item numbers are ignored.
                switch (itemNo)
                {
                    case 1: //保护罩
                        costHp += itemNum;
                        continue;
                    case 2: //怒气
                        dirtyCount += (int)CommonConfig.PaperKiteGift1[0] * itemNum;
                        continue;
                    case 3: //愤怒
                        dirtyCount += (int)CommonConfig.PaperKiteGift2[0] * itemNum;
                        continue;
                    default: //捣蛋猫
                        continue;
                }
            }

            // Score may be at most twice the capacity from items 2 and 3, and hits may not exceed
            // the invincibility budget; e.g. capacity 40 allows score up to 80.
            if (dirtyCount * 2 < score || costHp > maxInvincibleSecond)
            {
                role.LogError($"PaperKite 疑似作弊: 积分: {score}|{dirtyCount}  实际扣除血量: {costHp}");
                return ResponseUtil.CommonError("Data_Error");
            }

            // Each hit allows about one invincible second plus tolerance: 3 hits allow 3 + 2.5 =
            // 5.5 seconds, and with no hits at most 1 second is accepted.
            if (costHp > 0)
            {
                float expectedInvincible = costHp * 1f;
                float tolerance = costHp * 0.5f + 1f;
                if (totalInvincible > expectedInvincible + tolerance)
                {
                    role.LogError($"PaperKite 无敌时间与受击次数不匹配，疑似作弊: totalInvincible={totalInvincible} expectedInvincible={expectedInvincible} costHp={costHp}");
                    return ResponseUtil.CommonError("Data_Error");
                }
            }
            else if (totalInvincible > 1f)
            {
                role.LogError($"PaperKite 未受击但存在无敌时间，疑似作弊: totalInvincible={totalInvincible}");
                return ResponseUtil.CommonError("Data_Error");
            }
            // The rate check runs only for times above one second; 600 points in 10 seconds is 60
            // per second and is rejected.
            if (time > 1f)
            {
                float rate = score / time;
                if (rate > 50f)
                {
                    role.LogError($"PaperKite 得分速率异常，疑似作弊: scoreRate={rate:F1}/s score={score} time={time}");
                    return ResponseUtil.CommonError("Data_Error");
                }
            }

            theme.DailyScore += score;
            theme.TotalScore += score;
            // Shield, time and combo are kept only for the run that set a new best score.
            if (score > theme.MaxScore)
            {
                theme.MaxScore = score;
                theme.Cache = new DData();
                theme.Cache.Set("shield", shield);
                theme.Cache.SetFloat("time", time);
                theme.Cache.SetInt("maxCombo", maxCombo);
            }
            // The rank key orders by score first and then by shorter time: score 120 at 45.3
            // seconds gives 1,200,000 + (9999 - 453) = 1,209,546.
            long rankScore = score * 10000 + (9999 - Math.Min(9999, (int)(time * 10)));
            // Only a better key than the stored best is sent to the rank, with step time 0.
            if (rankScore > theme.MaxRankScore)
            {
                theme.MaxRankScore = rankScore;
                TryInsertRank(self, role, theme, rankScore, 0);
            }
            role.AddThemeProg(107, 1);
            return ResponseUtil.Success;
        }

        /// <summary>
        /// 纸鸢奇遇购买次数
        /// </summary>
        public static async ETTask<DData> CMD_SPRINGOUTING_PAPERKITE_BUY(this ThemeComponent self, Role role, DData args)
        {
            PaperKite theme = role.GetTheme<PaperKite>(args.QueryInt("id"));
            int num = args.QueryInt("num");
            var test = CheckPaperKiteBuy(self, role, theme, num); if (test != null) return ResponseUtil.CommonError(test);
            var cfg = theme.GetConfig();
            // Each extra attempt costs a flat 50 diamonds, so num 3 costs 150; the count itself is
            // checked by the helper beforehand.
            int costDiamond = num * 50;
            role.UseDiamond(costDiamond, cfg.Name);
            theme.BuyTimes += num;
            return ResponseUtil.Success;
        }

        /// <summary>
        /// 纸鸢奇遇自动放风筝
        /// </summary>
        public static async ETTask<DData> CMD_SPRINGOUTING_PAPERKITE_AUTO(this ThemeComponent self, Role role, DData args)
        {
            PaperKite theme = role.GetTheme<PaperKite>(args.QueryInt("id"));
            var test = CheckPaperKiteStart(self, role, theme); if (test != null) return ResponseUtil.CommonError(test);
            // Auto play needs at least 3 counted runs and a score range of at least two values in
            // the common config.
            if (theme.TotalTimes < 3 || CommonConfig.PaperKiteAutoScore.Length < 2)
            {
                return ResponseUtil.CommonError("Data_Error");
            }
            // The auto score is a random value between the two configured bounds, with no cheat
            // checks since no client result is involved.
            int score = RandomX.I.Next(CommonConfig.PaperKiteAutoScore[0], CommonConfig.PaperKiteAutoScore[1]);
            // Clearing the seed stops a pending manual run from being settled after an auto run.
            theme.Seed = 0;
            theme.JoinTimes++;
            theme.TotalTimes++;
            theme.DailyScore += score;
            theme.TotalScore += score;
            // A new best from auto play stores an empty cache, as there is no shield, time or
            // combo data for it.
            if (score > theme.MaxScore)
            {
                theme.MaxScore = score;
                theme.Cache = new DData();
            }

            // Uses 600 where the manual path uses time * 10, so the time part is 9999 - 600 = 9399
            // for every auto run.
            long rankScore = score * 10000 + (9999 - Math.Min(9999, 600));
            if (rankScore > theme.MaxRankScore)
            {
                theme.MaxRankScore = rankScore;
                TryInsertRank(self, role, theme, rankScore, 0);
            }
            role.AddThemeProg(107, 1);
            return new DData("score", score);
        }

        public static async ETTask<DData> CMD_MARKET_DRAW(this ThemeComponent self, Role role, DData args)
        {
            MarketDraw theme = role.GetTheme<MarketDraw>(args.QueryInt("id"));
            int num = args.QueryInt("num");
            if (num <= 0)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            var test = CheckMarketDraw(self, role, theme, num); if (test != null) return ResponseUtil.CommonError(test);

            // The config item list is the list of draw tokens, with the last entry used as the
            // reward item when the token config has no extra bonus entries.
            int[] items = theme.GetConfig().GetItems();
            int score = 0;
            ThemeConfig config = theme.GetConfig(theme.DrawToken);
            var nextBonus = config.GetBonusInfos();
            // Theme 204 takes the per-draw score from the second bonus entry of the current
            // token's config, or 0 if there is none.
            if (theme.GetConfig().ThemeId == 204)
            {
                score = nextBonus.Count > 1 ? nextBonus[1].Amount : 0;
            }
            else
            {
                // Other themes index the common score table by the token's position in the item
                // list, which falls back to 0 for an unknown token.
                int index = GetIndex(items, theme.DrawToken);
                score = CommonConfig.MarketDrawScore[index];
            }

            // Grand prize details are collected only when the client asks for them, and the
            // response then wraps the bonus in a larger object.
            DData grandPrizeItems = args.QueryBoolean("withGrandPrizeInfo", false) ? new DData() : null;
            DData oData;
            // Draws with the current token as cost item, using the score worked out above.
            bool success = await self.DoDraw(role, theme, num, CommonConfig.MarketDrawExtraItems, theme.DrawToken, score, grandPrizeItems: grandPrizeItems);
            if (!success)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            //特殊处理奖励不固定道具
            for (int i = 1; i < nextBonus.Count; i++)
            {
                // Token config bonus entries from index 1 on are given once per draw, e.g. an
                // entry of 2 with num 5 gives 10.
                role.GiveBonus(nextBonus[i].ClassId, nextBonus[i].Amount * num, theme.GetConfig().Name);
            }
            // When the token config has at most one bonus entry, the last config item is given as
            // score * num instead.
            if (nextBonus.Count <= 1) role.AddReward(items[items.Length - 1], score * num);
            role.AddThemeProg(103, num);

            // Runs after the draw and rewards, so it sees the token count left afterwards.
            FillDrawToken(self, role, theme);

            // Exported last so the response includes the draw, the extra bonuses and the score
            // reward.
            oData = role.ExportBonus();
            return grandPrizeItems == null ? oData : new DData("bonus", oData, "grandPrizeItems", grandPrizeItems);
        }

        /// <summary>
        /// Returns the position of drawToken in items, or 0 when it is not there, so unknown tokens
        /// use the first entry.
        /// </summary>
        private static int GetIndex(int[] items, int drawToken)
        {
            for (int i = 0, imax = items.Length; i < imax; i++)
            {
                if (drawToken == items[i])
                {
                    return i;
                }
            }
            return 0;
        }

        //补充token的种类
        private static void FillDrawToken(this ThemeComponent self, Role role, MarketDraw theme)
        {
            // Only an exhausted token is replaced: the first of the first four config items the
            // role holds at least one of becomes the new token, and with none held the token stays
            // as it was.
            int num = role.GetItemNum(theme.DrawToken);
            if (num <= 0)
            {
                int[] items = theme.GetConfig().GetItems();
                // Reads items[0] to items[3], so the config must list at least four items.
                for (int i = 0; i < 4; i++)
                {
                    if (role.CheckCost(items[i], 1))
                    {
                        theme.DrawToken = items[i];
                        break;
                    }
                }
            }
        }

        public static async ETTask<DData> CMD_MARKET_CHANGETOKEN(this ThemeComponent self, Role role, DData args)
        {
            MarketDraw theme = role.GetTheme<MarketDraw>(args.QueryInt("id"));
            int no = args.QueryInt("item"); //打折券Id
            // The helper validates the requested token; on success it becomes the cost item for
            // later market draws.
            var test = CheckMarketChange(self, role, theme, no); if (test != null) return ResponseUtil.CommonError(test);
            theme.DrawToken = no;
            return await ResponseUtil.SuccessTask();
        }

        public static async ETTask<DData> CMD_MARKET_EXCHANGE(this ThemeComponent self, Role role, DData args)
        {
            MarketDraw theme = role.GetTheme<MarketDraw>(args.QueryInt("id"));
            int no = args.QueryInt("no");
            int num = args.QueryInt("num");
            var test = CheckMarketExchange(self, role, theme, no, num); if (test != null) return ResponseUtil.CommonError(test);

            ThemeConfigCategory configCategory = theme.GetCategory();
            // Each exchange entry is the category config with number no and sub key 0.
            ThemeConfig cfg = configCategory.GetConfig(no, 0);

            //消耗道具
            role.UseDiamond(cfg.QueryInt("Diamond") * num, theme.GetConfig().Name);
            BonusInfo info = cfg.GetFirstBonus();
            role.GiveBonus(info.ClassId, info.Amount * num, theme.GetConfig().Name);
            theme.AddExchangeTimes(no, num);

            // Exchanging may change which tokens the role holds, so the current token is re-picked
            // if it ran out.
            FillDrawToken(self, role, theme);

            return await ResponseUtil.SuccessTask();
        }

        public static async ETTask<DData> CMD_MARKET_STARDRAW(this ThemeComponent self, Role role, DData args)
        {
            MarketStarDraw theme = role.GetTheme<MarketStarDraw>(args.QueryInt("id"));
            int num = args.QueryInt("num");
            if (num <= 0)
            {
                return ResponseUtil.CommonError("Data_Error");
            }

            // The star draw reuses the carnival draw check and the shared DoDraw with its own
            // extra-item amounts.
            var test = CheckCarnivalDraw(self, role, theme, num); if (test != null) return ResponseUtil.CommonError(test);

            DData grandPrizeItems = args.QueryBoolean("withGrandPrizeInfo", false) ? new DData() : null;
            var success = await self.DoDraw(role, theme, num, CommonConfig.MarketStarDrawExtraItems, grandPrizeItems: grandPrizeItems); if (!success) { return ResponseUtil.CommonError("Data_Error"); }
            DData oData;

            oData = role.ExportBonus();
            return grandPrizeItems == null ? oData : new DData("bonus", oData, "grandPrizeItems", grandPrizeItems);
        }

        public static async ETTask<DData> CMD_MID_AUTUMN_STACK_START(this ThemeComponent self, Role role, DData args)
        {
            MidAutumnStack theme = role.GetTheme<MidAutumnStack>(args.QueryInt("id"));
            var test = CheckMidAutumnStackStart(self, role, theme);
            if (test != null) return ResponseUtil.CommonError(test);

            // The rule set is captured once per run and stored with it, so the balance replays
            // against the same rules even if they change meanwhile.
            var rules = MidAutumnStackRules.Capture();
            new MidAutumnStackRules(rules);
            // A new random token marks this run; any older unsettled run stops matching and can no
            // longer be balanced.
            DData run = new DData("token", Guid.NewGuid().ToString("N"));
            run.Set("rules", rules);
            run.Set("version", 1);
            run.Set("start", DateMgr.Game.Now);
            run.Set("day", DateMgr.Game.GetDayStartTime());
            run.Set("rankDate", theme.StartTime);
            run.Set("stepDays", theme.StepDays);
            theme.JoinTimes++;
            // The run record is kept on the theme and a copy is returned to the client.
            theme.Run = run;
            return new DData(run);
        }

        public static async ETTask<DData> CMD_MID_AUTUMN_STACK_BALANCE(this ThemeComponent self, Role role, DData args)
        {
            MidAutumnStack theme = role.GetTheme<MidAutumnStack>(args.QueryInt("id"));
            if (theme == null) return ResponseUtil.CommonError("Activity_Over");
            string token = args.QueryString("token");
            if (string.IsNullOrEmpty(token)) return ResponseUtil.CommonError("MidAutumnStackInvalid");
            // A repeated balance for an already settled token returns a copy of the stored receipt
            // without changing anything.
            if (theme.Receipt?.QueryString("token") == token) return new DData(theme.Receipt);
            DData run = theme.Run;
            // The token must match the current run and the run must be version 1.
            if (run == null || run.QueryString("token") != token ||
                run.QueryInt("version") != 1)
            {
                return ResponseUtil.CommonError("MidAutumnStackInvalid");
            }
            // The expiry check comes after the receipt lookup, so a settled run's receipt is still
            // returned after the activity ends.
            if (theme.IsExpired()) return ResponseUtil.CommonError("Activity_Over");
            // A run started in an earlier rank period, when StartTime has since changed, is
            // refused.
            if (run.QueryLong("rankDate") != theme.StartTime) return ResponseUtil.CommonError("MidAutumnStackExpiredRun");
            DData[] actions = args.QueryDataArray("actions");
            // Between 1 and 10000 actions are accepted.
            if (actions == null || actions.Length == 0 || actions.Length > 10000)
            {
                return ResponseUtil.CommonError("MidAutumnStackInvalid");
            }
            var replay = new MidAutumnStackRules(run.QueryIntArray("rules"));
            // The action-time ceiling is the time elapsed since the run started, plus 2, times
            // 1000; any action stamped later than that fails the run.
            long maxTime = (DateMgr.Game.Now - run.QueryLong("start") + 2) * 1000;
            try
            {
                foreach (var action in actions)
                {
                    // Each action is replayed through the captured rules, and a null action or one
                    // the rules reject fails the whole balance.
                    if (action == null || action.QueryLong("time") > maxTime ||
                        !replay.Apply(action.QueryInt("action"), action.QueryLong("time")))
                    {
                        return ResponseUtil.CommonError("MidAutumnStackInvalid");
                    }
                }
            }
            catch (OverflowException)
            {
                return ResponseUtil.CommonError("MidAutumnStackInvalid");
            }
            // The replay must reach its finished state; a partial action list is rejected.
            if (!replay.Finished) return ResponseUtil.CommonError("MidAutumnStackInvalid");
            // If this run was already counted, the new replay must give exactly the recorded score
            // and layers, so a second balance cannot change the result.
            if (run.QueryInt("accounted") != 0)
            {
                if (run.QueryInt("acceptedScore") != replay.Score || run.QueryInt("acceptedLayers") != replay.Layers)
                {
                    return ResponseUtil.CommonError("MidAutumnStackInvalid");
                }
            }
            // Scores are added only on the first settlement; the run is then stored again marked
            // as counted with its accepted values.
            if (run.QueryInt("accounted") == 0)
            {
                // Checked addition throws on int overflow before any score field is written.
                int dailyScore = checked(theme.DailyScore + replay.Score);
                int totalScore = checked(theme.TotalScore + replay.Score);
                theme.ProgValue = replay.Score;
                theme.DailyScore = dailyScore;
                theme.TotalScore = totalScore;
                theme.MaxScore = Math.Max(theme.MaxScore, replay.Score);
                DData accounted = new DData(run);
                accounted.Set("accounted", 1);
                accounted.Set("acceptedScore", replay.Score);
                accounted.Set("acceptedLayers", replay.Layers);
                theme.Run = accounted;
            }
            // ProgValue2 holds the best score; only a new best goes to the rank, keyed by the
            // run's own rank date.
            if (replay.Score > theme.ProgValue2)
            {
                TryInsertRank(self, role, theme, replay.Score, run.QueryLong("rankDate"));
                theme.ProgValue2 = replay.Score;
            }
            // The current step-day is used as the bonus task index and is paid only when its check
            // returns null.
            int dayIndex = theme.StepDays;
            if (CheckBonusTask(self, role, theme.ID, dayIndex) == null)
            {
                self.GetHandler(theme.ID).DoBonusTask(role, dayIndex);
            }
            // The receipt is stored with the token so a repeated balance returns the same
            // response, including the bonus exported here.
            DData receipt = new DData("token", token, "score", replay.Score, "best", theme.ProgValue2, "layers", replay.Layers);
            receipt.Set("bonus", role.ExportBonus());
            theme.Receipt = receipt;
            return new DData(receipt);
        }
    }
}
