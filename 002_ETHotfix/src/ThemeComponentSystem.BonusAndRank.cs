/*
 * Applies paid purchases to a role's themed events and runs their ranks, task progress, draws and
 * client commands. For a payment receipt, GiveBonus picks one of two branches: a gift number of 0
 * on an upgradable theme is a VIP upgrade, and any other case is a numbered gift. Each branch
 * dispatches on the theme's runtime type to a helper that changes theme state and returns a title
 * and bonus list. Those rewards go through ChargeComponent when the receipt ships via mail, or
 * straight to the role otherwise. Consume later applies the effects deferred for mail-shipped
 * receipts, and Refund undoes pending flags and progress. Rank, bonus and buy operations look up
 * the theme's handler on the ThemeComponent by theme id and delegate to it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    public static partial class ThemeComponentSystem
    {
        #region 充值支付

        /// <summary>
        /// The receipt is passed by ref because the blind-box path clears ShipViaMail and sets
        /// HideMagic, and the rest of this method, including the charge log at the end, must see
        /// those changes.
        /// </summary>
        private static void GiveBonus(this ThemeComponent self, Role role, int themeId, ChargeConfig product, ref PayReceipt receipt, string logFrom)
        {
            var theme = role.GetTheme(themeId);
            var goodsNo = receipt.GiftId;
            // A gift number of 0 on a theme that can upgrade is the VIP purchase. Any other
            // number, or a theme that cannot upgrade, is a numbered gift whose config comes from
            // GetConfig(goodsNo).
            if (goodsNo == 0 && theme.CanUpgrade())
            {
                // A mail-shipped upgrade only marks the purchase as pending in IsBuyVip. Consume
                // later sets IsVip and clears IsBuyVip, while direct delivery makes the theme VIP
                // at once.
                if (receipt.ShipViaMail)
                {
                    theme.IsBuyVip = true;
                }
                else
                {
                    theme.IsVip = true;
                }

                string title = null;
                List<BonusInfo> bonusInfos = null;
                // The first matching case wins, so a theme matching several patterns is handled
                // only by the earliest. The blind box delivers its own reward and leaves title and
                // bonusInfos null, so nothing more is sent for it below. Unlisted types get only
                // their config name as title.
                switch (theme)
                {
                    case ThemeBlindBox blindBox:
                        BonusBlinkBox(role, blindBox, product, ref receipt, logFrom);
                        break;
                    case ThemeWeekCard weekCard:
                        (title, bonusInfos) = BonusWeekCard(role, weekCard);
                        break;
                    case ThemeDailyGift dailyGift:
                        (title, bonusInfos) = BonusDailyGift(role, dailyGift);
                        break;
                    case ThemeHeroDraw heroDraw:
                        (title, bonusInfos) = BonusThemeDraw(role, heroDraw, in receipt);
                        break;
                    case SpringVip springVip:
                        (title, bonusInfos) = BonusSpringVip(role, springVip, in receipt);
                        break;
                    case FireworksVip fireworksVip:
                        (title, bonusInfos) = BonusFireworksVip(fireworksVip);
                        break;
                    case IceSnowVip iceSnowVip:
                        (title, bonusInfos) = BonusIceSnowVip(role, iceSnowVip, in receipt);
                        break;
                    case ThemeVip themeVip:
                        (title, bonusInfos) = BonusThemeVip(role, themeVip, in receipt);
                        break;
                    default:
                        title = theme.GetConfig()?.Name;
                        break;
                }

                // When there is a title but no bonus, the mail path still calls ChargeComponent
                // with an empty or null list, while the direct path sends nothing.
                if (title != null || (bonusInfos != null && bonusInfos.Count > 0))
                {
                    if (receipt.ShipViaMail)
                    {
                        SingleComponent<ChargeComponent>.Instance.SendBonus(role, product, in receipt, bonusInfos, title, logFrom);
                    }
                    else if (bonusInfos != null && bonusInfos.Count > 0)
                    {
                        // For direct delivery, the plain title is turned into a mail title and an
                        // overflow text through ActivitiesConfig.
                        role.SendBonus(bonusInfos, ActivitiesConfig.GetMailTitle(title), ActivitiesConfig.GetMailOverflow(title), null, logFrom);
                    }
                }
            }
            else
            {
                // themeConf is the config of the bought gift number, and its Name titles the
                // delivery below.
                List<BonusInfo> bonusInfos = null;
                var themeConf = theme.GetConfig(goodsNo);
                switch (theme)
                {
                    // A mixed theme grants the config's VIP bonus list and counts one step of
                    // progress for that number.
                    case ThemeMixed mixed:
                        bonusInfos = themeConf.GetVipBonusInfos();
                        theme.AddProgress(goodsNo);
                        break;
                    case ThemeFrontGift gift:
                        bonusInfos = BonusFrontGift(role, gift, in receipt, themeConf);
                        break;
                    // The fixed rewards of the config come first, followed by the custom rewards
                    // chosen for this theme and number.
                    case ThemeCustomGift gift:
                        bonusInfos = new List<BonusInfo>();
                        bonusInfos.AddRange(themeConf.GetBonusInfos());
                        bonusInfos.AddRange(themeConf.GetCustomBonusInfos(gift, goodsNo));
                        theme.AddProgress(goodsNo);
                        break;
                    // The level pass returns bonuses only for mail shipping. On direct delivery it
                    // grants through the theme handler and returns null, so nothing is sent below.
                    case ThemeLevelVip levelVip:
                        bonusInfos = BonusSpringLevelPass(role, levelVip, goodsNo, in receipt);
                        break;
                    // A sell-once theme marks the number as bought in BonusFlag, and any other
                    // theme adds progress. The default branch of Refund reverses exactly these two
                    // steps.
                    default:
                        bonusInfos = themeConf.GetBonusInfos();
                        if (theme.IsSellOnce())
                        {
                            Theme.BonusFlag.Set(theme, goodsNo, true);
                        }
                        else
                        {
                            theme.AddProgress(goodsNo);
                        }

                        break;
                }

                if (bonusInfos != null && bonusInfos.Count > 0)
                {
                    if (receipt.ShipViaMail)
                    {
                        SingleComponent<ChargeComponent>.Instance.SendBonus(role, product, in receipt, bonusInfos, themeConf.Name, logFrom);
                    }
                    else
                    {
                        role.SendBonus(bonusInfos, ActivitiesConfig.GetMailTitle(themeConf.Name), ActivitiesConfig.GetMailOverflow(themeConf.Name), null, logFrom);
                    }
                }
            }

            // Only direct deliveries are logged here; Consume logs mail-shipped receipts. A blind
            // box bought via mail reaches this line with ShipViaMail already cleared, so it is
            // logged here.
            if (!receipt.ShipViaMail)
            {
                self.LogCharge(role, themeId, goodsNo);
            }
        }

        /// <summary>
        /// Consume runs when a mail-shipped receipt is consumed. If the theme is gone, the charge
        /// is still logged and an error recorded, but nothing is granted.
        /// </summary>
        public static void Consume(this ThemeComponent self, Role role, int themeId, in PayReceipt receipt)
        {
            var goodsNo = receipt.GiftId;
            var theme = role.GetTheme(themeId);
            if (theme == null)
            {
                self.LogCharge(role, themeId, goodsNo);
                role.LogError($"Consume主题活动({themeId}/{goodsNo})已过期");
                return;
            }

            // Runs the per-type effects that GiveBonus skipped while ShipViaMail was set: extra
            // draw times, retroactive spring task rewards and the companion diamond boost. Daily
            // gifts and other types need nothing beyond the VIP flags.
            if (goodsNo == 0 && theme.CanUpgrade())
            {
                theme.IsVip = true;
                theme.IsBuyVip = false;
                switch (theme)
                {
                    case ThemeDailyGift _:
                        break;
                    case ThemeHeroDraw d:
                        ConsumeThemeDraw(role, d);
                        break;
                    case SpringVip sVip:
                        ConsumeSpringVip(role, sVip);
                        break;
                    case IceSnowVip ifVip:
                        ConsumeIceSnowVip(role, ifVip);
                        break;
                }
            }
            else
            {
                // Of the numbered gifts, only front gifts and the level pass defer effects.
                // Passing true makes their helpers clear the pending-purchase state. The other
                // gift types already recorded progress in GiveBonus, whatever the shipping mode.
                switch (theme)
                {
                    case ThemeFrontGift gft:
                        ConsumeFrontGift(role, gft, goodsNo, true);
                        break;
                    case ThemeLevelVip lvip:
                        ConsumeLevelVip(role, lvip, goodsNo, true);
                        break;
                }
            }

            self.LogCharge(role, themeId, goodsNo);
        }

        /// <summary>
        /// Refund does nothing when the theme no longer exists on the role.
        /// </summary>
        public static void Refund(this ThemeComponent self, Role role, int themeId, in PayReceipt receipt)
        {
            var theme = role.GetTheme(themeId);
            if (theme == null) return;

            var goodsNo = receipt.GiftId;
            if (goodsNo == 0 && theme.CanUpgrade())
            {
                // RefundDailyGift reads IsBuyVip, so it must run before IsBuyVip is cleared on the
                // next step.
                switch (theme)
                {
                    case ThemeDailyGift dGift:
                        RefundDailyGift(role, dGift);
                        break;
                }

                theme.IsBuyVip = false;
            }
            else
            {
                // A front gift bought via mail had no progress added yet, so only its pending flag
                // is cleared. The default case reverses the BonusFlag or progress step of the
                // GiveBonus default branch.
                switch (theme)
                {
                    case ThemeFrontGift fGift:
                        RefundFrontGift(role, fGift);
                        break;
                    default:
                        if (theme.IsSellOnce())
                        {
                            Theme.BonusFlag.Set(theme, goodsNo, false);
                        }
                        else
                        {
                            theme.SubProgress(goodsNo);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// The title and rewards come from the week-card config referenced by the theme config's
        /// RefConfig, not from the theme config itself.
        /// </summary>
        private static (string title, List<BonusInfo> bonus) BonusWeekCard(Role role, Theme theme)
        {
            var cfg = ThemeWeekCardConfigCategory.Instance.Get(theme.GetConfig().RefConfig);
            return (cfg.Name, cfg.GetBonusInfos());
        }

        /// <summary>
        /// The title comes from the theme config, and the bonus list from the theme's
        /// GetUpgradeBonus.
        /// </summary>
        private static (string title, List<BonusInfo> bonus) BonusDailyGift(Role role, Theme theme)
        {
            var themeConf = theme.GetConfig();
            var bonus = theme.GetUpgradeBonus();
            return (themeConf.Name, bonus);
        }

        /// <summary>
        /// Only acts while IsBuyVip is still set, that is, for a mail-shipped upgrade not yet
        /// consumed. It then removes one step of progress for each non-free config of the theme.
        /// </summary>
        private static void RefundDailyGift(Role role, Theme theme)
        {
            if (theme.IsBuyVip)
            {
                foreach (var kv in theme.GetConfigs())
                {
                    if (!kv.Value.IsFree())
                    {
                        theme.SubProgress(kv.Value.No);
                    }
                }
            }
        }

        /// <summary>
        /// The reward is config number 0's bonus list, or null if that config is absent. The extra
        /// draw times are added here only for direct delivery; for mail shipping, Consume adds
        /// them.
        /// </summary>
        private static (string title, List<BonusInfo> bonus) BonusThemeDraw(Role role, ThemeHeroDraw theme, in PayReceipt receipt)
        {
            if (!receipt.ShipViaMail)
            {
                ConsumeThemeDraw(role, theme);
            }

            var themeConf = theme.GetConfig();
            var bonusInfos = theme.GetConfig(0)?.GetBonusInfos();
            return (themeConf.Name, bonusInfos);
        }

        /// <summary>
        /// Each call adds the full VIP draw allowance again, so it must run once per receipt:
        /// either from BonusThemeDraw or from Consume, never both.
        /// </summary>
        private static void ConsumeThemeDraw(Role role, ThemeHeroDraw theme)
        {
            theme.VipDrawTimes += theme.GetVipBonusDrawTimes();
        }

        /// <summary>
        /// A mail-shipped blind box is turned into a direct purchase: ShipViaMail is cleared and
        /// ChargeComponent is told the receipt is consumed. The flag changes reach the caller
        /// through ref, so the mail and Consume paths never run for blind boxes.
        /// </summary>
        private static void BonusBlinkBox(Role role, Theme theme, ChargeConfig product, ref PayReceipt receipt, string logFrom)
        {
            if (receipt.ShipViaMail)
            {
                receipt.ShipViaMail = false;
                SingleComponent<ChargeComponent>.Instance.NotifyConsumed(role, in receipt);
            }

            receipt.HideMagic = true;
            // This undoes the VIP flags GiveBonus set just before, so a blind box never stays VIP.
            // Each purchase instead counts as one opening in ProgValue.
            theme.IsVip = false;
            theme.IsBuyVip = false;
            theme.ProgValue++;
            var category = theme.GetCategory();
            var maxNo = category.GetMaxNo();
            // Once openings exceed the highest config number, nothing is drawn. For example, with
            // a maximum of 5, the sixth purchase raises ProgValue to 6 and gives no prize.
            if (theme.ProgValue <= maxNo)
            {
                // The candidates are the numbers 1 to maxNo not yet won. For example, with maxNo 5
                // and numbers 2 and 4 already won, the candidates are 1, 3 and 5.
                List<ThemeConfig> values = new List<ThemeConfig>();
                for (var i = 1; i <= maxNo; i++)
                {
                    if (!theme.IsBonused(i))
                    {
                        values.Add(category.GetConfig(i));
                    }
                }

                if (values.Count > 0)
                {
                    // A candidate is picked by weight from each config's Worth. It is then marked
                    // as won, so each prize can come out of the box at most once.
                    var drawed = RandomX.I.Select(values, v => v.Worth);
                    if (drawed != null)
                    {
                        theme.SetBonused(drawed.No, true);
                        var bonusInfos = drawed.GetBonusInfos();
                        if (bonusInfos != null && bonusInfos.Count > 0)
                        {
                            var themeConf = theme.GetConfig();
                            role.SendBonus(bonusInfos, ActivitiesConfig.GetMailTitle(themeConf.Name), ActivitiesConfig.GetMailOverflow(themeConf.Name), null, logFrom, 1);
                        }

                        // Attaches an extra message carrying the drawn number and the receipt's
                        // fake-pay flag.
                        role.AddExtraMessage(92, drawed.No, receipt.IsFakePay);
                    }
                }
            }
        }

        /// <summary>
        /// Chooses which companion theme type receives the boost. The subtypes are tested before
        /// IceSnowVip because the first matching case wins.
        /// </summary>
        private static void ConsumeIceSnowVip(Role role, IceSnowVip theme)
        {
            var type = 0;
            var rate = 0;
            switch (theme)
            {
                case AnniversaryVip _:
                    type = 225;
                    rate = GoldfishTickRate;
                    break;
                case SpringOutingVip _:
                    type = 138;
                    rate = GoldfishTickRate;
                    break;
                case IceSnowVip _:
                    type = 115;
                    rate = GoldfishTickRate;
                    break;
            }

            var iceSnowHouse = role.GetThemeByType(type) as IceSnowHouse;
            if (iceSnowHouse != null)
            {
                // Raises the companion theme's Diamond by rate percent of its current value using
                // integer division. For example, 250 with rate 20 becomes 250 + 250*20/100 = 300.
                iceSnowHouse.Diamond += iceSnowHouse.Diamond * rate / 100;
            }
        }

        /// <summary>
        /// Retroactively grants the VIP reward of every task the player had already claimed on the
        /// companion theme. This only happens if that theme exists and has not expired.
        /// </summary>
        private static void ConsumeSpringVip(Role role, Theme theme)
        {
            var sap = role.GetThemeByType(206);
            if (sap != null && !sap.IsExpired())
            {
                var saConf = sap.GetTasks();
                if (saConf != null)
                {
                    var spv = role.GetThemeByType(211);
                    var vipSpring = spv?.IsVip ?? false;
                    var bonus = BonusInfos.Create();
                    // Each claimed task contributes its config's VipBonus item in VipNum units.
                    // All of them are granted in one call titled with the companion theme's name.
                    foreach (var kv in saConf)
                    {
                        if (sap.IsTaskBonused(kv.Key))
                        {
                            var aconf = kv.Value as SpringAppointmentTaskConfig;
                            var info = BonusInfo.Build(aconf.VipBonus, aconf.VipNum);
                            bonus.Add(info);
                        }
                    }

                    // Nothing is granted when no task had been claimed.
                    if (!bonus.IsEmpty)
                    {
                        role.GiveBonus(bonus.Export(), sap.GetConfig().Name);
                    }
                }
            }
        }

        /// <summary>
        /// Has no side effects. The reward is config number 0's bonus list, or null if that config
        /// is missing.
        /// </summary>
        private static (string title, List<BonusInfo> bonus) BonusFireworksVip(FireworksVip theme)
        {
            var themeConf = theme.GetConfig();
            var bonusConf = theme.GetConfig(0);
            return (themeConf.Name, bonusConf?.GetBonusInfos());
        }

        /// <summary>
        /// The companion diamond boost happens here only for direct delivery. For mail shipping,
        /// Consume applies it.
        /// </summary>
        private static (string title, List<BonusInfo> bonus) BonusIceSnowVip(Role role, IceSnowVip theme, in PayReceipt receipt)
        {
            var themeConf = theme.GetConfig();
            var bonusConf = theme.GetConfig(0);
            if (!receipt.ShipViaMail)
            {
                ConsumeIceSnowVip(role, theme);
            }

            return (themeConf.Name, bonusConf?.GetBonusInfos());
        }

        /// <summary>
        /// The retroactive task rewards are granted here only for direct delivery. For mail
        /// shipping, Consume grants them.
        /// </summary>
        private static (string title, List<BonusInfo> bonus) BonusSpringVip(Role role, Theme theme, in PayReceipt receipt)
        {
            var themeConf = theme.GetConfig();
            var bonusConf = theme.GetConfig(0);
            if (!receipt.ShipViaMail)
            {
                ConsumeSpringVip(role, theme);
            }

            return (themeConf.Name, bonusConf?.GetBonusInfos());
        }

        /// <summary>
        /// Returns a bonus only when VER.UseVipFakeItem is on and the config names a Card item: one
        /// unit of that item. Otherwise the list is null, so direct delivery sends nothing and mail
        /// sends the title only.
        /// </summary>
        private static (string title, List<BonusInfo> bonus) BonusThemeVip(Role role, Theme theme, in PayReceipt receipt)
        {
            var themeConf = theme.GetConfig();
            if (VER.UseVipFakeItem && themeConf.Card > 0)
            {
                return (themeConf.Name, new List<BonusInfo>() { BonusInfo.Build(themeConf.Card, 1) });
            }

            return (themeConf.Name, null);
        }

        /// <summary>
        /// For mail shipping, the group purchase is recorded as pending, even when the config is
        /// missing, and the config's bonuses are returned for mail delivery. On direct delivery the
        /// group is set at once and rewards go through the theme handler, so null is returned.
        /// </summary>
        private static List<BonusInfo> BonusSpringLevelPass(Role role, Theme theme, int no, in PayReceipt receipt)
        {
            if (receipt.ShipViaMail)
            {
                var conf = theme.GetConfig(no);
                theme.SetBuyGroupVip(no);
                if (conf == null)
                {
                    return null;
                }
                else
                {
                    return conf.GetBonusInfos();
                }
            }
            else
            {
                theme.SetGroupVip(no);
                ConsumeLevelVip(role, theme, no);
            }

            return null;
        }

        /// <summary>
        /// Direct delivery adds progress now. Mail shipping sets IsBuyVip, which later Consume
        /// clears while adding progress, or Refund clears without progress.
        /// </summary>
        private static List<BonusInfo> BonusFrontGift(Role role, ThemeFrontGift theme, in PayReceipt receipt, ThemeConfig config)
        {
            if (!receipt.ShipViaMail)
            {
                ConsumeFrontGift(role, theme, receipt.GiftId);
            }
            else
            {
                theme.IsBuyVip = true;
            }

            // Hero boost gifts return only their own boost bonus for this number, instead of the
            // config rewards built below.
            if (theme is ThemeHeroBoostGift boostGift)
            {
                return boostGift.GetHeroBoostBonus(receipt.GiftId);
            }

            var bonusInfos = new List<BonusInfo>();
            bonusInfos.AddRange(config.GetBonusInfos());
            bonusInfos.AddRange(config.GetCustomBonusInfos(theme, receipt.GiftId));
            return bonusInfos;
        }

        /// <summary>
        /// shipViaMail is true only when called from Consume, where the pending purchase flag must
        /// also be cleared.
        /// </summary>
        private static void ConsumeFrontGift(Role role, Theme theme, int no, bool shipViaMail = false)
        {
            if (shipViaMail)
            {
                theme.IsBuyVip = false;
            }

            theme.AddProgress(no);
        }

        private static void RefundFrontGift(Role role, Theme theme)
        {
            theme.IsBuyVip = false;
        }

        /// <summary>
        /// When consuming a mail receipt, the group's bit is set in GroupVip and BuyGroupVip is
        /// reset to 0 as a whole. On direct delivery, the handler for the theme's config id runs
        /// DoBonus with number 0, and nothing happens if no handler exists.
        /// </summary>
        private static void ConsumeLevelVip(Role role, Theme theme, int no, bool shipViaMail = false)
        {
            if (shipViaMail)
            {
                var groupVip = theme.GroupVip;
                BitsHelper.SetBit(ref groupVip, no, true);
                theme.GroupVip = groupVip;
                theme.BuyGroupVip = 0;
            }
            else
            {
                var handler = SingleComponent<ThemeComponent>.Instance.GetHandler(theme.GetConfig().Id);
                handler?.DoBonus(role, 0);
            }
        }

        /// <summary>
        /// Records the theme id and gift number on the role's player.
        /// </summary>
        private static void LogCharge(this ThemeComponent self, Role role, int themeId, int no)
        {
            role.Player.LogTheme(themeId, no);
        }

        #endregion

        #region 任务

        /// <summary>
        /// Every subscriber of TaskReceivers gets the progress. GoldfishFishCount is also reported
        /// a second time as task id 22 with the same value and argument.
        /// </summary>
        public static void AddTaskProg(this ThemeComponent self, Role role, int taskId, int value, int taskArg = 0)
        {
            try
            {
                self.TaskReceivers?.Invoke(role, taskId, value, taskArg);

                if (taskId == ThemeComponentSystem.GoldfishFishCount)
                    self.TaskReceivers?.Invoke(role, 22, value, taskArg);
            }
            catch (Exception e)
            {
                // An exception from a receiver is logged and not rethrown. Because a multicast
                // delegate stops at the first throw, later receivers and the second report are
                // skipped for that call.
                Log.Error(e);
            }
        }

        #endregion

        #region 排行

        /// <summary>
        /// Nothing happens when the role has no theme of this type. Otherwise the insert runs
        /// fire-and-forget through Coroutine.
        /// </summary>
        public static void TryInsertRankByType(this ThemeComponent self, Role role, int themePoolId, long score)
        {
            var themeEnt = role.GetThemeByType(themePoolId);
            if (themeEnt != null)
                self.TryInsertRankAsync(role, themeEnt, score).Coroutine();
        }

        public static void TryInsertRank(this ThemeComponent self, Role role, Theme theme, long score, long rankDate = 0L)
        {
            self.TryInsertRankAsync(role, theme, score, rankDate).Coroutine();
        }

        /// <summary>
        /// The rank handler is found by theme ID. If none is registered, an error naming the theme
        /// is logged and no score is inserted. rankDate is passed on unchanged.
        /// </summary>
        public static async ETTask TryInsertRankAsync(this ThemeComponent self, Role role, Theme theme, long score, long rankDate = 0L)
        {
            if (theme == null) return;
            var handler = self.GetRankHandler(theme.ID);
            if (handler == null)
            {
                Log.Error($"{theme.GetConfig().Name}/{theme.ID}未实现活动排行调度器{nameof(IThemeRankHandler)}");
                return;
            }

            await handler.TryInsertAsync(role, score, rankDate);
        }

        public static void TryIncrementRankScore(this ThemeComponent self, int type, int subType, string guid, long score, long rankDate)
        {
            self.TryIncrementRankScoreAsync(type, subType, guid, score, rankDate).Coroutine();
        }

        /// <summary>
        /// The handler is looked up by subType. The score is added only when the handler's
        /// CheckRule passes, with the date normalized through GetRankDate.
        /// </summary>
        public static async ETTask TryIncrementRankScoreAsync(this ThemeComponent self, int type, int subType, string guid, long score, long rankDate)
        {
            var handler = self.GetRankHandler(subType);
            if (handler == null)
            {
                var themeConf = ThemesConfigCategory.Instance.Get(subType);
                Log.Error($"{themeConf.Name}/{subType}未实现活动排行调度器{nameof(IThemeRankHandler)}");
                return;
            }

            if (handler.CheckRule())
            {
                await Api.Rank.TryIncrementAsync(type, subType, guid, score, handler.GetRankDate(rankDate));
            }
        }

        /// <summary>
        /// Requires a rank handler registered for themeId, because the handler is used without a
        /// null check. The same holds for QueryRankMembersAsync.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ETTask<RankRecord[]> QueryRankRecordsAsync(this ThemeComponent self, int themeId, int from, int count, long rankDate = 0L)
        {
            var handler = self.GetRankHandler(themeId);
            return Api.Rank.QueryRecordsAsync(handler.RankType, themeId, from, count, handler.GetRankDate(rankDate));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ETTask<RankMember[]> QueryRankMembersAsync(this ThemeComponent self, int themeId, int from, int count, long rankDate = 0L)
        {
            var handler = self.GetRankHandler(themeId);
            return Api.Rank.QueryMembersAsync(handler.RankType, themeId, from, count, handler.GetRankDate(rankDate));
        }

        /// <summary>
        /// The anniversary game keeps four sub-ranks, subtypes 1 to 4 from
        /// GetAnniversaryGameRankSubType, and all are dropped. Every other theme drops one rank,
        /// using the handler's default rank date.
        /// </summary>
        public static void DropRank(this ThemeComponent self, int themeId)
        {
            var handler = self.GetRankHandler(themeId);
            if (handler != null)
            {
                if (handler is Theme_AnniversaryGame)
                {
                    for (int i = 1; i <= 4; i++)
                        Api.Rank.Drop(handler.RankType, ThemeExtension.GetAnniversaryGameRankSubType(themeId, i), handler.GetRankDate());
                }
                else
                {
                    Api.Rank.Drop(handler.RankType, themeId, handler.GetRankDate());
                }
            }
        }

        public static void DropRank(this ThemeComponent self)
        {
            foreach (var kv in self.Handlers)
            {
                // Only handlers that implement IThemeRankHandler and report Support are dropped,
                // with the same four-sub-rank rule for the anniversary game.
                if (kv.Value is IThemeRankHandler handler && handler.Support)
                {
                    switch (kv.Value)
                    {
                        case Theme_AnniversaryGame _:
                            for (int i = 1; i <= 4; i++)
                                Api.Rank.Drop(handler.RankType, ThemeExtension.GetAnniversaryGameRankSubType(handler.ID, i), handler.GetRankDate());
                            break;

                        default:
                            Api.Rank.Drop(handler.RankType, handler.ID, handler.GetRankDate());
                            break;
                    }
                }
            }
        }

        #endregion
        #region 通用操作

        /// <summary>
        /// Quietly does nothing when no handler is registered for the id.
        /// </summary>
        public static void DoBonus(this ThemeComponent self, Role role, int id, int no)
        {
            var handler = self.GetHandler(id);
            handler?.DoBonus(role, no);
        }

        /// <summary>
        /// Every ThemeAssign theme whose Normal or Thrones list contains classId is rebalanced. A
        /// null list counts as not containing it.
        /// </summary>
        public static void AssignBalance(this ThemeComponent self, Role role, int classId)
        {
            foreach (var value in role.Themes.Values)
            {
                if (value is ThemeAssign assign)
                {
                    var normalClassAssign = assign.Normal;
                    var throneAssign = assign.Thrones;
                    if ((normalClassAssign != null && Array.IndexOf(normalClassAssign, classId) >= 0)
                        || (throneAssign != null && Array.IndexOf(throneAssign, classId) >= 0)
                    )
                    {
                        assign.Balance();
                    }
                }
            }
        }

        #endregion

        #region 摇奖

        /// <summary>
        /// Returns false only when the draw-prop category is missing, which happens before any cost
        /// is taken. Otherwise items are spent, progress added and prizes granted before true is
        /// returned.
        /// </summary>
        static async ETTask<bool> DoDraw(this ThemeComponent self, Role role, Theme theme, int num, int[] extraItems,
            int pool = 0, int scoreValue = 1, bool isAsync = false, DData grandPrizeItems = null)
        {
            var conf = theme.GetConfig();
            var category = conf.GetCategory3<ThemeDrawPropConfigCategory>();
            if (category == null) return false;
            // When the config lists more than one cost item and a pool is given, the pool value
            // itself is the cost item id. Otherwise the config's single item is charged.
            var costItemId = conf.GetItems().Length > 1 && pool > 0 ? pool : conf.GetItem();
            role.CostItem(costItemId, num, conf.Name);

            theme.ProgValue += num;
            // ProgValue counts draws, and ProgValue2 adds num times scoreValue. For example, 10
            // draws at scoreValue 2 add 20.
            theme.ProgValue2 += num * scoreValue;
            var items = conf.GetItems();
            // Extra items pair with config items by index, up to the shorter array, and each
            // positive entry grants entry times num. For example, items [A,B], extraItems [0,2,5]
            // and num 3 give only 6 of B.
            var itemsLen = Math.Min(items.Length, extraItems.Length);
            for (int i = 0; i < itemsLen; i++)
            {
                if (extraItems[i] > 0)
                {
                    role.GiveBonus(items[i], extraItems[i] * num, conf.Name);
                }
            }

            // The pool is reused as the draw-pool key after the cost is chosen, with 0 meaning the
            // theme's own ID. Moving this line above the cost choice would change which item is
            // charged.
            pool = pool > 0 ? pool : theme.ID;
            var categorys = category.GetConfigs(pool);
            var weights = category.GetWeights(pool);
            // SelectMulti maps each drawn config index to how many of the num draws landed on it.
            // Each outcome grants that count times the config's Num.
            var colls = RandomX.I.SelectMulti(weights, num);
            foreach (var coll in colls)
            {
                var drawed = categorys[coll.Key];
                // A broadcast prize that came out at least once is recorded in grandPrizeItems
                // under its item id string, if the caller passed a collection.
                if (coll.Value > 0 && drawed.IsBroadcast && grandPrizeItems != null)
                {
                    grandPrizeItems.Set(drawed.ItemId.ToString(), true);
                }

                role.GiveBonus(drawed.ItemId, coll.Value * drawed.Num, conf.Name);
            }

            // The rank is updated with the theme's RankScore, awaited when isAsync is set and
            // fire-and-forget otherwise.
            if (isAsync)
                await self.TryInsertRankAsync(role, theme, theme.RankScore);
            else
                self.TryInsertRank(role, theme, theme.RankScore);
            return true;
        }

        #endregion

        #region 雪人、春游惊喜弹窗

        /// <summary>
        /// Only theme types 116 and 139 give a surprise bonus; other types, and missing or expired
        /// themes, get nothing. A bonus is granted only when the exported list is not empty.
        /// </summary>
        public static void TryGiveSurpriseBonus(this ThemeComponent self, Role role, int unlockKind, int amount, string logFrom, int type)
        {
            var even = role.GetThemeByType(type);
            if (even == null || even.IsExpired()) return;
            switch (type)
            {
                case 116:
                    {
                        var info = (even as IceSnowSurprise).GetSurpriseBonus(5, amount).Export();
                        if (info.Count > 0) role.GiveBonus(info, logFrom);
                        break;
                    }

                case 139:
                    {
                        var info = (even as SpringOutingSurprise).GetSurpriseBonus(5, amount).Export();
                        if (info.Count > 0) role.GiveBonus(info, logFrom);
                        break;
                    }

            }
        }

        #endregion

        #region 命令

        /// <summary>
        /// The value under "num" is passed on as the item id. CheckBuy validates the request first,
        /// so the handler is fetched only after it passes, and any handler error becomes a common
        /// error response.
        /// </summary>
        public static async ETTask<DData> CMD_THEME_BUY(this ThemeComponent self, Role role, DData args)
        {
            var id = args.QueryInt("id", 0);
            var no = args.QueryInt("no", 0);
            var itemId = args.QueryInt("num", 0);
            var err = CheckBuy(self, role, id, no, itemId);
            if (err != null) return ResponseUtil.CommonError(err);
            var handler = self.GetHandler(id);
            err = handler.DoBuy(role, no, itemId);
            if (err != null) return ResponseUtil.CommonError(err);
            await ETTask.CompletedTask;
            return ResponseUtil.Success;
        }

        public static async ETTask<DData> CMD_THEME_BONUS(this ThemeComponent self, Role role, DData args)
        {
            string err;
            var id = args.QueryInt("id", 0);
            // Without a "no" key, every number CheckBonus lists is claimed in turn. A "no" key
            // claims that single number.
            if (!args.ContainsKey("no"))
            {
                bool success = false;
                List<int> nos = Pools.GetList<int>();
                err = CheckBonus(self, role, id, ref nos);
                if (err == null)
                {
                    var handler = self.GetHandler(id);
                    // Each number is checked again with the single-number CheckBonus right before
                    // its DoBonus. The loop stops at the first error, but if any earlier claim
                    // succeeded, the command still returns success.
                    foreach (var no in nos)
                    {
                        err = CheckBonus(self, role, id, no);
                        if (err != null) break;
                        err = handler.DoBonus(role, no);
                        if (err != null) break;
                        success = true;
                    }
                }

                // The pooled list is released before either return, so it goes back to the pool on
                // both outcomes. An empty list leaves success false and returns an error.
                Pools.Release(nos);
                if (!success) return ResponseUtil.CommonError(err);
            }
            else
            {
                var no = args.QueryInt("no", 0);
                err = CheckBonus(self, role, id, no);
                if (err != null) return ResponseUtil.CommonError(err);
                var handler = self.GetHandler(id);
                err = handler.DoBonus(role, no);
                if (err != null) return ResponseUtil.CommonError(err);
            }

            await ETTask.CompletedTask;
            return ResponseUtil.Success;
        }

        #endregion
    }
}
