/*
 * Extension methods on ThemeComponent serve player requests for themed events: task and group
 * reward claims, shop purchases, free bonuses, viewed flags, favorite-hero choices, score
 * purchases, several draw pools, wish settings and assign settings. Most handlers read their
 * arguments from DData and run a Check* validator that returns an error code, or null when the
 * request may proceed. Only after that do they change the role's theme, either directly or through
 * the handler from GetHandler. A non-null code becomes a ResponseUtil.CommonError; success returns
 * ResponseUtil.Success or a DData with draw results. The wish and shape draws share CostWishDraw
 * for payment, keep their pity counters in locals during the draw loop and write them back to the
 * theme after it.
 */
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    // 系统活动相关系统
	public static partial class ThemeComponentSystem
    {
        #region /OAS/THEME/TASK
        /// <summary>
        /// 领取奖励(可单个可一键)
        /// </summary>
        public static async ETTask<DData> CMD_THEME_TASK(this ThemeComponent self, Role role, DData args)
        { 
            var themeID = args.QueryInt("id");
            var isAll   = args.QueryBoolean("isAll");
            var group   = args.QueryBoolean("isGroup");
            // isAll wins over isGroup when both are set. With neither set, the request is a
            // single-task claim keyed by "task".
            if (isAll)
            {
                // Each branch runs its Check first and its Do call second. An error from the Do
                // call still returns CommonError, but this method undoes nothing the Do call may
                // already have changed.
                var errCode = CheckBonusTasks(self, role, themeID);
                if (errCode != null)
                { return ResponseUtil.CommonError(errCode); }
                var themeHandler = GetHandler(self, themeID);
                errCode = themeHandler.DoBonusTasks(role);
                if (errCode != null)
                { return ResponseUtil.CommonError(errCode); }
            }
            else if (group)
            {
                // Only the group branch reads "group"; the other branches ignore it.
                var groupNo = args.QueryInt("group");
                var errCode = CheckBonusGroupTasks(self, role, themeID , groupNo);
                if (errCode != null)
                { return ResponseUtil.CommonError(errCode); }
                var themeHandler = GetHandler(self, themeID);
                errCode = themeHandler.DoBonusGroupTasks(role, groupNo);
                if (errCode != null)
                { return ResponseUtil.CommonError(errCode); }
            }
            else
            {
                var taskID  = args.QueryInt("task");
                var errCode = CheckBonusTask(self, role, themeID, taskID);
                if (errCode != null)
                { return ResponseUtil.CommonError(errCode); }
                var themeHandler = GetHandler(self, themeID);
                errCode = themeHandler.DoBonusTask(role, taskID);
                if (errCode != null)
                { return ResponseUtil.CommonError(errCode); }
            }
            // Awaiting an already completed task only satisfies the async signature, so the
            // handler runs to the end synchronously.
            await ETTask.CompletedTask;
            return ResponseUtil.Success;
        }
        #endregion
        #region /OAS/THEME/SHOP
        /// <summary>
        /// 系统活动皮肤商店
        /// </summary>
        public static async ETTask<DData> CMD_THEME_SHOP(this ThemeComponent self, Role role, DData args)
        {
            // The shop request needs the theme id, an item slot "no" and a quantity "num".
            // CheckShop gets a literal false as its last argument. DoShop runs only after the
            // check returns null.
            var themeID = args.QueryInt("id");
            var no      = args.QueryInt("no");
            var num     = args.QueryInt("num");
            /// 检查活动存在
            /// 检查商品状态
            /// 检查金额
            var errCode    = CheckShop(self, role, themeID, no, num, false);
            if (errCode != null)
            { return ResponseUtil.CommonError(errCode); }
            var themeHandler = GetHandler(self, themeID);
            errCode        = themeHandler.DoShop(role, no, num);
            if (errCode != null)
            { return ResponseUtil.CommonError(errCode); }

            await ETTask.CompletedTask;
            return ResponseUtil.Success;
        }
        #endregion
        #region /OAS/THEME/BONUS_FREE
        /// <summary>
        /// 领取免费奖励
        /// </summary>
        public static async ETTask<DData> CMD_THEME_BONUS_FREE(this ThemeComponent self, Role role, DData args)
        {
            // "no" picks which free reward is claimed. The same value goes to the check and to
            // DoFreeBonus, so both see the same slot.
            var themeID = args.QueryInt("id");
            var no = args.QueryInt("no");
            /// 检查是否除免费状态
            /// 检查是否超出额度
            var errCode = CheckBonusFree(self,  role, themeID, no);
            if (errCode != null)
            { return ResponseUtil.CommonError(errCode); }
            /// 领取免费奖励
            /// 标记是已领取
            var themeHandler = GetHandler(self, themeID);
            errCode = themeHandler.DoFreeBonus(role, no);
            if (errCode != null)
            { return ResponseUtil.CommonError(errCode); }

            await ETTask.CompletedTask;
            return ResponseUtil.Success;
        }
        #endregion
        #region /OAS/THEME/SET_NEW
        /// <summary>
        /// 红点已查看
        /// </summary>
        public static async ETTask<DData> CMD_THEME_SET_NEW(this ThemeComponent self, Role role, DData args)
        { 
            // A missing theme returns CommonError with an empty code instead of a named one.
            var theme = role.GetTheme(args.QueryInt("id"));
            /// 检查
            /// 清除红点
            if (theme == null)
            { return ResponseUtil.CommonError(""); }
            // Themes that HeroDrillRules maps get extra checks. The client must echo the round's
            // start time and loop count, so a request carrying another round's values fails with
            // Activity_Over and leaves the flag untouched.
            if (HeroDrillRules.Mapping(theme.ID) != null)
            {
                if (!HeroDrillRules.Available(theme) || theme.StartTime != args.QueryLong("start") || theme.Loops != args.QueryInt("loop"))
                {
                    return ResponseUtil.CommonError("Activity_Over");
                }
                // Stores the key that HeroDrillRules.Key builds from this theme, 0 and "opened"
                // under hd_open, so the opened state is tied to the key for this round.
                theme.SetString("hd_open", HeroDrillRules.Key(theme, 0, "opened"));
            }
            // For unmapped themes this is the only change made.
            theme.NewFlag = true;

            await ETTask.CompletedTask;
            return ResponseUtil.Success;
        }
        #endregion
        #region /OAS/THEME/TIMEMEMORY_VIEWED
        /// <summary>
        /// 时光系列活动查看了
        /// </summary>
        public static async ETTask<DData> CMD_THEME_TIMEMEMORY_VIEWED(this ThemeComponent self, Role role, DData args)
        {
            var theme = role.GetTheme(args.QueryInt("id"));
            if (theme == null) { return ResponseUtil.CommonError(""); }
            // Only raises a ProgValue of zero or below to 1. Any positive value is kept, so
            // repeating the request changes nothing.
            if (theme.ProgValue <= 0)
            { theme.ProgValue = 1; }

            await ETTask.CompletedTask;
            return ResponseUtil.Success;
        }
        #endregion
        #region /OAS/THEME/SET_FAVOR_PASS
        /// <summary>
        /// 喜好通行证玩家自定义喜好英雄
        /// </summary>
        public static async ETTask<DData> CMD_THEME_SET_FAVOR_PASS(this ThemeComponent self, Role role, DData args)
        {
            // GetTheme<ThemeFavorPass> and the index are handed straight to CheckSetFavorPass. The
            // theme is changed only when that check returns null.
            var theme = role.GetTheme<ThemeFavorPass>(args.QueryInt("id"));
            var index = args.QueryInt("index");
            var errCode = CheckSetFavorPass(self, theme, index);
            if (errCode != null)
            { return ResponseUtil.CommonError(errCode); }
            // The chosen index is stored in ProgValue2, and NewFlag is set in the same step.
            theme.NewFlag   = true;
            theme.ProgValue2 = index;

            return ResponseUtil.Success;
        }
        #endregion
        #region /OAS/THEME/HERO_GRADE_FAVOR
        /// <summary>
        /// 英雄分段活动玩家自定义喜好英雄
        /// </summary>
        public static async ETTask<DData> CMD_THEME_HERO_GRADE_FAVOR(this ThemeComponent self, Role role, DData args)
        {
            var theme = role.GetTheme<ThemeHeroGrade>(args.QueryInt("id"));
            var index = args.QueryInt("index");
            var errCode = CheckSetFavorHeroGrade(self, theme, index);
            if (errCode != null)
            { return ResponseUtil.CommonError(errCode); }
            // The favor config is looked up through the theme config's GroupId. A missing entry
            // returns Data_Error after the check has passed but before anything is written.
            var config  = ThemeHeroFavorConfigCategory.Instance.Get(theme.GetConfig().GroupId);
            if (config == null)
            { return ResponseUtil.CommonError("Data_Error"); }
            theme.NewFlag    = true;
            theme.ProgValue2 = index;
            // ProgValue is re-read from role record 1507 for the hero at HeroList[index], so a new
            // choice replaces the old progress with that hero's record. index must be within
            // HeroList here.
            theme.ProgValue  = role.GetRecord(1507, config.HeroList[index]);

            return ResponseUtil.Success;
        }
        #endregion
        #region /OAS/THEME/BUY_SCORE
        /// <summary>
        /// 购买积分
        /// </summary>
        public static async ETTask<DData> CMD_THEME_BUY_SCORE(this ThemeComponent self, Role role, DData args)
        {
            var themeID = args.QueryInt("id");
            var theme   = role.GetTheme(themeID);
            var num     = args.QueryInt("num");
            // errCode starts as an empty string, but one of the two checks always overwrites it
            // before the null test. ThemeLevelVip themes use CheckBuyLevelScore; every other theme
            // type uses CheckBuyScore.
            var errCode = string.Empty;
            /// 检查活动存在
            /// 检查是否在活动时间内
            /// 检查是否满足条件
            /// 检查购买数量
            if (theme is ThemeLevelVip)
            { errCode = CheckBuyLevelScore(self, role, theme, num); }
            else
            { errCode = CheckBuyScore(self, role, theme, num); }
            if (errCode != null)
            { return ResponseUtil.CommonError(errCode); }
            // The handler is fetched by themeID, not through the theme object, and carries out the
            // purchase once validation passes.
            var themeHandler = GetHandler(self, themeID);
            errCode        = themeHandler.DoBuyScore(role, num);
            if (errCode != null)
            { return ResponseUtil.CommonError(errCode); }

            return ResponseUtil.Success;
        }
        #endregion
        #region /OAS/THEME/HERO_DRAW
        /// <summary>
        /// 英雄转盘抽卡
        /// </summary>
        public static async ETTask<DData> CMD_THEME_HERO_DRAW(this ThemeComponent self, Role role, DData args)
        {
            /// 检查抽卡活动
            /// 检查次数是否合法
            var themeDraw = role.GetTheme<ThemeHeroDraw>(args.QueryInt("id"));
            var times = args.QueryInt("num");
            var errCode = CheckHeroDraw(self, role, themeDraw, times);
            if (errCode != null)
            { return ResponseUtil.CommonError(errCode); }
            var itemID = 0;
            var itemNum = 0;
            var isMono = false;
            var config = themeDraw.GetConfig();
            // The first single draw is free, once per FreeDraw flag. It sets isMono and leaves
            // itemID and itemNum at 0, so the record built below shows no cost.
            if (times == 1 && !themeDraw.FreeDraw)
            {
                isMono = true;
                themeDraw.FreeDraw = true;
            }
            else
            {
                // Paid draws first use config.GetItem() at one per draw when the role holds
                // enough. In that case none of the daily, left or VIP counters below change.
                itemID = config.GetItem();
                if (role.GetItemNum(itemID) >= times)
                {
                    itemNum = times;
                    role.CostItem(itemID, times, config.Name);
                }
                else
                {
                    // Otherwise the draw costs times * 270 through UseDiamond, recorded as item
                    // 1002; for 10 draws that is 2700.
                    itemID = 1002;
                    itemNum = times * 270;
                    role.UseDiamond(itemNum, config.Name);
                    // The paid draws are then counted against three buckets in order: the daily
                    // room (GoldfishTickRate minus DailyDrawTimes), LeftDrawTimes, and
                    // VipDrawTimes for the rest. With day 3, LeftDrawTimes 4 and 10 draws,
                    // DailyDrawTimes gains 3, LeftDrawTimes loses 4 and VipDrawTimes loses 3.
                    var left = times;
                    var day  = GoldfishTickRate - themeDraw.DailyDrawTimes;
                    if (day > 0)
                    {
                        var times0 = System.Math.Min(times, day);
                        themeDraw.DailyDrawTimes += times0;
                        left -= times0;
                    }
                    if (left > 0)
                    {
                        var draw= themeDraw;
                        var qTimes = System.Math.Min(left, draw.LeftDrawTimes);
                        if (qTimes > 0)
                        {
                            draw.LeftDrawTimes -= qTimes;
                            left -= qTimes;
                        }
                    }
                    if (left > 0)
                    {
                        themeDraw.VipDrawTimes -= left;
                    }
                }
            }
            // ProgValue2 and ProgValue go into DrawParam with the other values. param is passed by
            // ref, so TryDraw can move the pity counters.
            var param = new DrawParam(themeDraw.ProgValue2, GoldfishTickRate, themeDraw.ProgValue, 120, config.RefConfig);
            param.SetRecord(themeDraw.ID, itemID, itemNum, themeDraw.StartTime);
            param.SetExtra(90, HornType.ThemeDraw, isMono);
            var reward= role.TryDraw(DrawType.Theme, times, ref param, config.Name, UnitRace.None);
            // The counters come back from param: SpecialTimes is stored in ProgValue and
            // NormalTimes in ProgValue2, ready for the next request.
            themeDraw.ProgValue = param.SpecialTimes;
            themeDraw.ProgValue2 = param.NormalTimes;
            // Every draw, free or paid, also grants one config.GetItem2() per draw.
            role.AddItem(config.GetItem2(), times, config.Name);
            // The response from TryDraw is extended with the role's exported bonus list.
            reward.Set("bonus", role.ExportBonus());
            return reward;
        }
        #endregion
        #region /OAS/THEME/RANK_THUMB
        /// <summary>
        /// 排行榜获取点赞并领取
        /// </summary>
        public static async ETTask<DData> CMD_THEME_RANK_THUMB(this ThemeComponent self, Role role, DData args)
        {
            var theme = role.GetTheme<ThemeRank>(args.QueryInt("id"));
            var errCode = CheckRankThumb(self, role, theme);
            if (errCode != null)
            { return ResponseUtil.CommonError(errCode); }
            // Each thumb that passes CheckRankThumb adds one to ProgValue and grants 30 of item
            // 1002. Any daily limit depends on the check reading ProgValue.
            theme.ProgValue++;
            var config = theme.GetConfig();
            role.GiveBonus(1002, 30, config.Name);
            return ResponseUtil.Success;
        }
        #endregion
        #region /OAS/THEME/WISH_DRAW_SET
        /// <summary>
        /// 自选卡池设置
        /// </summary>
        public static async ETTask<DData> CMD_THEME_WISH_DRAW_SET(this ThemeComponent self, Role role, DData args)
        {
            var theme   = role.GetTheme<ThemeWishDraw>(args.QueryInt("id"));
            var wishID  = args.QueryInt("wish");
            var errCode = CheckSetWishDraw(self, role, theme, wishID);
            if (errCode != null)
            { return ResponseUtil.CommonError(errCode); }
            // ProgValue holds the chosen wish. Both draw handlers pass it to GetPool and
            // WishDrawHeroConfigCategory, so changing it changes the pool and the featured hero.
            theme.ProgValue = wishID;

            return ResponseUtil.Success;
        }
        #endregion
        #region /OAS/THEME/WISH_DRAW
        /// <summary>
        /// 祝愿池抽卡
        /// </summary>
        static (bool mono, int itemID, int itemNum) CostWishDraw(Role role, ThemeWishDraw theme, int times)
        {
            // Uses the same payment rules as the hero draw: one free single draw per FreeDraw
            // flag, then owned draw items, then 270 per draw from UseDiamond, spread over the
            // daily room, LeftDrawTimes and VipDrawTimes. mono is derived from itemID == 0, which
            // only the free path leaves in place.
            var itemID = 0;
            var itemNum = 0;
            var config = theme.GetConfig();
            if (times == 1 && !theme.FreeDraw)
            {
                theme.FreeDraw = true;
            }
            else
            {
                itemID = config.GetItem();
                if (role.GetItemNum(itemID) >= times)
                {
                    itemNum = times;
                    role.CostItem(itemID, times, config.Name);
                }
                else
                {
                    itemID = 1002;
                    itemNum = times * 270;
                    role.UseDiamond(itemNum, config.Name);
                    var left = times;
                    var day  = GoldfishTickRate - theme.DailyDrawTimes;
                    if (day > 0)
                    {
                        var times0 = System.Math.Min(times, day);
                        theme.DailyDrawTimes += times0;
                        left -= times0;
                    }
                    if (left > 0)
                    {
                        var draw= theme;
                        var qTimes = System.Math.Min(left, draw.LeftDrawTimes);
                        if (qTimes > 0)
                        {
                            draw.LeftDrawTimes -= qTimes;
                            left -= qTimes;
                        }
                    }
                    if (left > 0)
                    {
                        theme.VipDrawTimes -= left;
                    }
                }
            }
            return (itemID == 0, itemID, itemNum);
        }
        /// <summary>
        /// Validates, charges through CostWishDraw, then loads the pool and hero for the current
        /// wish. It draws times cards one at a time, with hero pity, the diamond guard, first-item
        /// guards and weighted chance, and writes the counters back to the theme only after the
        /// loop.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_WISH_DRAW(this ThemeComponent self, Role role, DData args)
        {
            /// 检查抽卡活动
            /// 检查次数是否合法
            var theme   = role.GetTheme<ThemeWishDraw>(args.QueryInt("id"));
            var times   = args.QueryInt("num");
            var errCode = CheckWishDraw(self, role, theme, times);
            if (errCode != null)
            { return ResponseUtil.CommonError(errCode); }
            var arr     = CostWishDraw(role, theme, times);
            var isMono  = arr.mono;
            var itemID  = arr.itemID;
            var itemNum = arr.itemNum;
            var config  = theme.GetConfig();
            /// 获取抽卡属性池
            var pool    = WishDrawPropConfigCategory.Instance.GetPool(theme.ID, theme.ProgValue);

            /// 检查英雄百分比保底数据
            var dic     = default(Dictionary<int,int>);
            // dic maps the Index of each pool entry that still has an unclaimed first-item guard
            // to the draw number at which it is forced. It stays null when there is none, so later
            // steps skip that rule.
            for (int i = 0; i < pool.Count; i++)
            {
                if (pool[i].ItemFirstGuardTimes > 0 && !theme.CheckFirstItemGuard(pool[i].Index))
                {
                    if (dic == null)
                    { dic = new Dictionary<int, int>(); }
                    dic.Add(pool[i].Index, pool[i].ItemFirstGuardTimes);
                }
            }

            // drawTimes keeps a counter per pool position for entries with a Threshold and for the
            // hero entry. The theme stores these 1-based, hence GetDrawTimes(i + 1) here and
            // SetDrawTimes(key + 1) when saving.
            var drawTimes = new Dictionary<int,int>();
            for (int i = 0, count = pool.Count; i < count; i++)
            {
                var prop = pool[i];
                if (prop.Threshold > 0 || prop.Index == 0)
                {
                    drawTimes.Add(i, theme.GetDrawTimes(i + 1));
                }
            }

            /// 取出祝愿的英雄
            var heroConfig = WishDrawHeroConfigCategory.Instance.GetConfig(theme.ID, theme.ProgValue);
            // A single uID is shared by every LogDraw row of this request, so its draws can be
            // grouped.
            var uID = RadixHelper.UID(IdGenerater.GenerateId());
            var hs = new int[]{ heroConfig.Hero };
            var logType = string.Empty;
            // ThemeIds not listed leave logType empty. logType chooses both the horn channel and
            // the server record for broadcast draws.
            switch (config.ThemeId)
            {
                case 30:
                    logType = "p7";
                    break;
                case 31:
                    logType = "p8";
                    break;
                case 47:
                    logType = "p9";
                    break;
            }
            /// 10卡奖励
            var items = default(int[]);
            var cards = new int[times];
            var keys = new int[times];
            // heroTimes (ProgValue2) counts draws since the last hero. normalTimes (ProgValue3) is
            // the total before this request. guardTiems is the hard pity from the hero config.
            var heroTimes = theme.ProgValue2;
            var normalTimes = theme.ProgValue3;
            var guardTiems = heroConfig.GuradTimes;
            for (int i = 0; i < times; i++)
            {
                // The previous hero's draw count is taken before the pick. Both the first-pity
                // case and lucky read it, and later draws in the same request see the value
                // updated by a hero drawn earlier.
                var lastHeroGuardTimes = theme.LastHeroGuardTimes;
                var heroTimesJ = heroTimes;
                var hero       = false;
                var prop       = default(WishDrawPropConfig);
                // The do/while(false) runs once. Each rule can break out with prop chosen, so the
                // first one that applies wins: hero pity, then the diamond guard, then first-item
                // guards, then a weighted random pick.
                do
                {
                    heroTimes++;
                    /// 英雄保底
                    var g = theme.NextGuardTimes > 0 ? System.Math.Min(theme.NextGuardTimes, guardTiems) : guardTiems;
                    if (theme.NextGuardTimes < 0)
                    {
                        g = System.Math.Max(1, guardTiems + theme.NextGuardTimes);
                    }
                    // Before any hero has been recorded, a 120 pity on main theme 44 or 103 is
                    // replaced by a first pity from RandomX.I.Select(100, 110). It is stored in
                    // FirstHeroGuardTimes so the same value holds across requests.
                    if (guardTiems == 120 && lastHeroGuardTimes == 0)
                    {
                        if (config.Group.Main.ThemeId == 44
                         || config.Group.Main.ThemeId == 103)
                        {
                            var first = theme.FirstHeroGuardTimes;
                            if (first <= 0)
                            {
                                first = RandomX.I.Select(100, 110);
                                theme.FirstHeroGuardTimes = first;
                            }
                            g = first;
                        }
                    }
                    // Reaching g forces pool[0], the hero entry, and sets hero, which later adds
                    // the negative NextGuardTimes.
                    if (heroTimes >= g)
                    {
                        prop = pool[0];
                        hero = true;
                        break;
                    }
                    // The diamond total grows only on draws that pass hero pity. A guard hit takes
                    // the first entry with item 1002 and count 20000; if the pool has none, prop
                    // stays null and the rules below still run.
                    role.DrawInfo.AddDiamondTotalTimes(1);
                    if (role.DrawInfo.CheckDiamondGuard())
                    {
                        for(int k = 0, km = pool.Count; k < km; k++)
                        {
                            if (pool[k].ItemId == 1002 && pool[k].Num == 20000)
                            {
                                prop = pool[k];
                                break;
                            }
                        }
                        if (prop != null) { break; }
                    }

                    if (dic != null)
                    {
                        foreach (var j in dic)
                        {
                            // normalTimes + i + 1 is the overall number of this draw: with 8
                            // earlier draws, the second draw here is number 10. With a value of 10
                            // and the guard not yet claimed, pool[j.Key] is forced, which treats
                            // Index as the list position.
                            if (normalTimes + i + 1 >= j.Value && !theme.CheckFirstItemGuard(j.Key))
                            {
                                prop = pool[j.Key];
                                break;
                            }
                        }
                        if (prop != null)
                        { break; }
                    }


                    // lucky is 1 only when the previous hero came early, that is before guardTiems
                    // / 2 + 10 draws (70 for a pity of 120). It cuts the hero's weight in the
                    // first phases.
                    var lucky = lastHeroGuardTimes == 0 || lastHeroGuardTimes >= guardTiems / 2 + 10 ? 0 : 1;
                    prop = RandomX.I.Select(pool, (p, j) =>
                        {
                            // The hero weight depends on the phase heroTimes is in, checked in
                            // order. The toota phase is 30, 40 or 45 draws for pities of 80, 120
                            // or 140, otherwise guardTiems / 4 + 10 (35 for 100). In integer math
                            // with Weight 10 and lucky 1, the first phase gives 800 -
                            // 10*75/100*100 = 800 - 700 = 100.
                            if (p.Index == 0)
                            {
                                var toota = 45;
                                if (guardTiems == 80) { toota = 30; }
                                else if (guardTiems == 120) { toota = 40; }
                                else if (guardTiems == 140) { toota = 45; }
                                else { toota = guardTiems / 4 + 10; }
                                if (heroTimes <= GoldfishTickRate)    { return p.Weight * 80 - p.Weight * 75 / 100 * 100 * lucky; }
                                if (heroTimes <= toota)               { return p.Weight * 75 - p.Weight * 30 / 100 * 100 * lucky; }
                                if (heroTimes <= toota + GoldfishTickRate) { return p.Weight * 100 - p.Weight * 50 / 100 * 100 * lucky; }
                                if (heroTimes > guardTiems - GoldfishTickRate) { return p.Weight * 300; }
                                return p.Weight * 100;
                            }

                            // Entries with a Threshold ramp up with the draws since they last
                            // appeared: Weight 50, Threshold 20 and 10 draws give 10*50/20*100 =
                            // 2500, against the full 5000. j is used as the drawTimes key, the
                            // position key filled above.
                            if (p.Threshold > 0 && drawTimes[j] < p.Threshold)
                            {
                                return drawTimes[j] * p.Weight / p.Threshold * 100;
                            }
                            return p.Weight * 100;
                        });
                } while (false);
                // Every tracked counter grows by one; the loop runs over a copy of the keys
                // because it changes values. The drawn entry's counter is then reset, keyed by its
                // Index.
                foreach (var j in drawTimes.Keys.ToList())
                {
                    drawTimes[j]++;
                }
                if (drawTimes.ContainsKey(prop.Index))
                { drawTimes[prop.Index] = 0; }
                // Any hero, forced or random, saves heroTimes as LastHeroGuardTimes and clears the
                // pity. A hero forced by pity also sets NextGuardTimes to a value from -25 to -16,
                // which shortens the next pity through the negative branch above.
                if (prop.Index == 0)
                {
                    /// 清理英雄保底
                    theme.LastHeroGuardTimes = heroTimes;
                    theme.NextGuardTimes = 0;
                    heroTimes = 0;
                    if (hero)
                    {
                        var sb = -25;
                        var sw = -16;

                        theme.NextGuardTimes = RandomX.I.Select(sb, sw);
                    }
                }
                /// 清理钻石保底
                if (prop.ItemId == 1002 && prop.Num == 20000)
                {
                    // The diamond guard is reset whenever that entry is drawn, whether the guard
                    // or the random pick chose it.
                    role.DrawInfo.ResetDiamondGuardTimes();
                }

                // Marking the guard as claimed stops both dic and later requests from forcing this
                // entry again.
                if (prop.ItemFirstGuardTimes > 0 && !theme.CheckFirstItemGuard(prop.Index))
                {
                    theme.SetFirstItemGuard(prop.Index);
                }

                // cards records the pool Index, and keys the item actually given. The hero entry
                // gives heroConfig.Hero, and a count of 0 is treated as 1.
                cards[i] = prop.Index;
                var itemID0 = prop.Index == 0 ? heroConfig.Hero : prop.ItemId;
                var itemNum0 = prop.Num > 0 ? prop.Num : 1;
                if (prop.IsRandom)
                {
                    // Random entries are opened as a box. Only a result of exactly one item
                    // replaces the key and count; otherwise an error is logged and keys keeps the
                    // box id.
                    role.UseBox(itemID0, itemNum0, config.Name, out var itemIDs, 1, false);
                    if (itemIDs.Count == 1)
                    {
                        foreach (var j in itemIDs)
                        {
                            itemID0 = j.Key;
                            itemNum0 = j.Value;
                        }
                    }
                    else
                    {
                        Log.Error($"抽取到错误物品{itemID0},{itemNum0}");
                    }
                }
                else
                {
                    role.GiveBonus(itemID0, itemNum0, config.Name,1);
                }
                keys[i] = itemID0;
                // items is created only when charge records are on and a count above 1 appears. It
                // stays null otherwise, and counts of 1 stay 0 in it.
                if (VER.EnableChargeRecord && itemNum0 > 1)
                {
                    if (items == null)
                    { items = new int[times]; }
                    items[i] = itemNum0;
                }
                if (prop.IsBroadcast)
                {
                    // Hero entries broadcast with WishHeroDraw and other entries with WishDraw.
                    // logType decides between the zone and the distribution channel, and it is
                    // also sent to the server record.
                    var t = prop.Index == 0 ? HornType.WishHeroDraw : HornType.WishDraw;
                    if (LogRecordType.IsZoneServerRecord(logType))
                    {
                        Api.Horn.SendZone(t, role.Name, config.Id, itemID0, itemNum0);
                    }
                    else
                    {
                        Api.Horn.SendDist(t, role.Name, config.Id, itemID0, itemNum0);
                    }
                    Api.LogRecord.SendServer(logType, config.Id, role.Name, itemID0, itemNum0);
                }

                // Each draw is logged with kind 99, its ordinal i + 1, and the hero counter before
                // and after the draw.
                DA.LogDraw(role.Player, uID, 99, times, hs, i + 1, itemID0, hero, heroTimesJ, heroTimes, isMono);
            }
            /// 分段奖励
            var itemArr = config.GetItems();
            var data = new DData();
            // When the config's second item is set, each draw grants 10 of it, for example 100 for
            // a ten-draw, and the response reports the item and the amount.
            if (itemArr.Length >= 2 && itemArr[1] > 0)
            {
                role.GiveBonus(itemArr[1], times * 10, config.Name);
                data.SetInt("item", itemArr[1]);
                data.SetInt("num" , times * 10);
            }
            // The counters are saved only here, after all draws. ProgValue3 grows by times, and
            // that new total is the value ranked.
            theme.ProgValue2 = heroTimes;
            foreach(var i in drawTimes)
            {
                theme.SetDrawTimes(i.Key + 1, i.Value);
            }
            theme.ProgValue3 += times;
            /// 排名
            self.TryInsertRank(role, theme, theme.ProgValue3);

            data.Set("cards", cards);
            data.Set("keys", keys);

            // Only paid requests are recorded, using the cost returned by CostWishDraw.
            if (VER.EnableChargeRecord && !isMono)
            { Api.LogRecord.SendDraw(role.ActorId, theme.ID, theme.StartTime, itemID, itemNum, keys, items); }

            return data;
        }
        #endregion
        #region /OAS/THEME/SHAPE_DRAW
        /// <summary>
        /// 造型卡奖池活动
        /// </summary>
        public static async ETTask<DData> CMD_THEME_SHAPE_DRAW(this ThemeComponent self, Role role, DData args)
        {
            /// 检查抽卡活动
            /// 检查次数是否合法
            var themeID = args.QueryInt("id");
            // The shape pool reuses the ThemeWishDraw state, its check and the CostWishDraw
            // payment. Its own selection is done by DrawHelper.DrawThemeShape.
            var theme = role.GetTheme<ThemeWishDraw>(themeID);
            var times = args.QueryInt("num");
            var errCode  = CheckWishDraw(self, role, theme, times);
            if (errCode != null)
            { return ResponseUtil.CommonError(errCode); }
            var arr      = CostWishDraw(role, theme, times);
            var isMono   = arr.mono;
            var itemID   = arr.itemID;
            var itemNum  = arr.itemNum;
            var config   = theme.GetConfig();

            // ten collects the entries flagged IsTenGuard, and drawTimes uses the same position
            // keys as the wish draw. Both are handed to the helper each draw.
            var drawTimes= new Dictionary<int, int>();
            var ten      = new List<WishDrawPropConfig>();
            var pool     = WishDrawPropConfigCategory.Instance.GetPool(theme.ID, theme.ProgValue);
            for (int i = 0, count = pool.Count; i < count; i++)
            {
                var prop = pool[i];
                if (prop.Threshold > 0 || prop.Index == 0)
                {
                    drawTimes.Add(i, theme.GetDrawTimes(i + 1));
                }

                if (prop.IsTenGuard)
                { ten.Add(prop); }
            }

            /// 取出祝愿的英雄
            var heroConfig = WishDrawHeroConfigCategory.Instance.GetConfig(themeID, theme.ProgValue);
            var uID        = RadixHelper.UID(IdGenerater.GenerateId());
            var hs         = new int[]{ heroConfig.Hero };
            var logType    = string.Empty;
            var relatedId = 0;
            // Two ThemeIds set a log type and a related theme type. Other ThemeIds leave logType
            // empty and relatedId 0.
            switch(config.ThemeId)
            {
                case 181:
                    logType = "p23";
                    relatedId = 183;
                    break;
                case 196:
                    logType = "p24";
                    relatedId = 198;
                    break;
            }
            /// 10卡奖励
            var items        = default(int[]);
            var cards        = new int[times];
            var keys         = new int[times];
            var heroTimes    = theme.ProgValue2;
            var normalTimes  = theme.ProgValue3;
            // The ten-guard counter and the last-guarantee flag come from the theme and are passed
            // by ref, so each draw sees the previous draw's result.
            var tenGuardCount= theme.TenGuardProp;
            var baozTimes    = heroConfig.GuradTimes;
            var isGuarantee  = theme.GetLastGuarantee();
            for (int i = 0; i < times; i++)
            {
                var heroTimesJ = heroTimes;
                // Here the diamond total grows before every draw, including draws the helper then
                // forces to the hero. haveDGuard is read after that increment.
                role.DrawInfo.AddDiamondTotalTimes(1);
                var haveDGuard = role.DrawInfo.CheckDiamondGuard();
                // The helper picks the prop and updates heroTimes, normalTimes, tenGuardCount,
                // isGuarantee and the drawTimes entries. hero reports whether the hero was drawn.
                var prop = DrawHelper.DrawThemeShape(themeID, heroConfig.Hero, baozTimes, drawTimes, ten, ref heroTimes, ref normalTimes, ref tenGuardCount, out var hero, RandomX.I, haveDGuard, ref isGuarantee);
                cards[i] = prop.Index;
                var kItemID = prop.Index == 0 ? heroConfig.Hero : prop.ItemId;
                var kItemNum = prop.Num > 0 ? prop.Num : 1;
                if (prop.IsRandom)
                {
                    // Random entries are opened as a box. Only a result of exactly one item
                    // replaces the key and count; otherwise an error is logged and the box id
                    // stays in keys.
                    role.UseBox(kItemID, kItemNum, config.Name, out var itemIDs, 1, false);
                    if (itemIDs.Count == 1)
                    {
                        foreach (var j in itemIDs)
                        {
                            kItemID = j.Key;
                            kItemNum = j.Value;
                        }
                    }
                    else
                    {
                        Log.Error($"抽取到错误物品{kItemID},{kItemNum}");
                    }
                }
                else
                {
                    role.GiveBonus(kItemID, kItemNum, config.Name,1);
                }
                /// 清理钻石保底
                if (prop.ItemId == 1002 && prop.Num == 20000)
                {
                    // The diamond guard is reset whenever the prop with item 1002 and count 20000
                    // comes out.
                    role.DrawInfo.ResetDiamondGuardTimes();
                }
                keys[i] = kItemID;
                if (VER.EnableChargeRecord && kItemNum > 1)
                {
                    if (items == null)
                    { items = new int[times]; }
                    items[i] = kItemNum;
                }
                if (prop.IsBroadcast)
                {
                    if (LogRecordType.IsZoneServerRecord(logType))
                    {
                        Api.Horn.SendZone(HornType.WishDraw, role.Name, config.Id, kItemID, kItemNum);
                    }
                    else
                    {
                        Api.Horn.SendDist(HornType.WishDraw, role.Name, config.Id, kItemID, kItemNum);
                    }
                    Api.LogRecord.SendServer(logType, config.Id, role.Name, kItemID, kItemNum);
                }

                // Logged with kind 98, which keeps shape draws apart from the wish draws logged
                // with 99.
                DA.LogDraw(role.Player, uID, 98, times, hs, i + 1, kItemID, hero, heroTimesJ, heroTimes, isMono);
            }
            /// 分段奖励
            var itemArr = config.GetItems();
            var data = new DData();
            if (itemArr.Length >= 2 && itemArr[1] > 0)
            {
                role.GiveBonus(itemArr[1], times * 10, config.Name);
                data.SetInt("item", itemArr[1]);
                data.SetInt("num" , times * 10);
            }
            // All helper counters are written back after the loop. ProgValue3 takes the helper's
            // normalTimes instead of adding times, and that value is ranked.
            theme.ProgValue2 = heroTimes;
            theme.TenGuardProp = tenGuardCount;
            theme.SetLastGuarantee(isGuarantee);
            foreach(var i in drawTimes)
            {
                theme.SetDrawTimes(i.Key + 1, i.Value);
            }
            theme.ProgValue3 = normalTimes;
            /// 排名
            self.TryInsertRank(role, theme, normalTimes);

            /// 增加关联活动进度
            var theme2 = config.Group.GetConfigByType(relatedId);
            // The related theme of type relatedId in the same group, if the role has it, gains one
            // progress per draw.
            if (theme2 != null)
            {
                var t = role.GetTheme(theme2.Id);
                if (t != null)
                { t.ProgValue += times; }
            }

            data.Set("cards", cards);
            data.Set("keys", keys);

            // Only paid requests are recorded, using the cost returned by CostWishDraw.
            if (VER.EnableChargeRecord && !isMono)
            { Api.LogRecord.SendDraw(role.ActorId, theme.ID, theme.StartTime, itemID, itemNum, keys, items); }

            return data;
        }
        #endregion
        #region /OAS/THEME/WISH_TIMES_REWARD
        /// <summary>
        /// 祝愿池抽卡次数奖励
        /// </summary>
        public static async ETTask<DData> CMD_THEME_WISH_TIMES_REWARD(this ThemeComponent self, Role role, DData args)
        {
            var theme   = role.GetTheme<ThemeWishDraw>(args.QueryInt("id"));
            var times   = args.QueryInt("times");
            var errCode = CheckGetWishDrawTimesReward(self, role, theme, times);
            if (errCode != null)
            { return ResponseUtil.CommonError(errCode); }
            // The tier is marked as claimed before the reward is given. The reward comes from the
            // times config for this theme and tier.
            theme.SetBonused(times);
            var config  = theme.GetConfig();
            var config0 = WishDrawTimesConfigCategory.Instance.GetConfig(theme.ID, times);
            role.GiveBonus(config0.GetBonusInfos(), config.Name);

            return ResponseUtil.Success;
        }
        #endregion

        #region /OAS/THEME/ASSIGN_SET
        /// <summary>
        /// 活动特选设置
        /// </summary>
        public static async ETTask<DData> CMD_THEME_ASSIGN_SET(this ThemeComponent self, Role role, DData args)
        {
            var theme = role.GetTheme<ThemeAssign>(args.QueryInt("id"));
            /// 平衡当前处理中的内容
            if (args.QueryBoolean("at"))
            {
                var items   = args.QueryIntArray("items");
                var errCode = CheckThemeAssignThroneSet(self, role, theme, items);
                if (errCode != null)
                { return ResponseUtil.CommonError(errCode); }
                theme.Balance(true);
                theme.Thrones = items;
            }
            else
            {
                var items   = args.QueryIntArray("items");
                var errCode = CheckThemeAssignSet(self, role, theme, items);
                if (errCode != null)
                { return ResponseUtil.CommonError(errCode); }
                theme.Balance(true);
                theme.Normal = items;
            }
            // ProgValue holds the amount to pay out as config.GetItem(). It is read, cleared
            // together with BalanceValue, and then granted if positive.
            var itemNum = theme.ProgValue;
            /// 设置完成后清零
            theme.ProgValue = 0;
            theme.BalanceValue = 0;
            // BalanceTime moves up to the game's current time but is never moved back.
            theme.BalanceTime = System.Math.Max(theme.BalanceTime, (long)DateMgr.Game.Now);
            if (itemNum > 0)
            {
                var config = theme.GetConfig();
                role.GiveBonus(config.GetItem(), itemNum, config.Name);
            }

            return ResponseUtil.Success;
        }
        #endregion
    }
}
