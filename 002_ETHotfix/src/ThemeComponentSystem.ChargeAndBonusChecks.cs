/*
 * Pre-checks for activity actions paid with real money, diamond shop buys, item exchanges, free
 * rewards, progress rewards and task rewards, plus the component's startup load and a factory that
 * builds Theme objects from stored data. Each check first loads the theme from the role and
 * requires it to exist and be opening. It returns string.Empty when the theme does not implement
 * the needed interface or the request is malformed, an error key when refused, and null when
 * allowed. Most checks end by asking role.CheckBonus whether the rewards can be received, and VIP
 * themes are routed to private helpers that read separate claim flags.
 */
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
    public static partial class ThemeComponentSystem
    {
        public static void Awake(this ThemeComponent self)
        {
            // The component loads its state as soon as it is created, passing false to Load.
            self.Load(false);
        }

        /// <summary>
        /// Parses index as an integer config id; int.Parse throws on non-numeric text. It takes the
        /// config's entity type name, or ThemeCommon when no config exists, and invokes the
        /// constructor registered under that name in self.Constructors with container, index and
        /// entityDB. An unregistered name is logged and gives null, as does a constructed object
        /// that is not a Theme.
        /// </summary>
        public static Theme Construct(this ThemeComponent self, ThemeContainer container, string index, DData entityDB)
        {
            var config = ThemesConfigCategory.Instance.Get(int.Parse(index));
            var identity = config?.GetEntityType() ?? nameof(ThemeCommon);
            if (!self.Constructors.TryGetValue(identity, out var constructor))
            {
                Log.Error($"Can't find the {nameof(Theme)} type of {identity}");
                return null;
            }

            return constructor.Invoke(new object[] { container, index, entityDB }) as Theme;
        }

        /// <summary>
        /// no 0 on a theme that CanUpgrade is the upgrade purchase for the whole theme; any other
        /// no is a single charge entry. When product is given it must match the configured product
        /// id, otherwise the charge is rejected with string.Empty.
        /// </summary>
        public static string CheckCharge(this ThemeComponent self, Role role, int themeId, int no, string giftType = null, string product = null)
        {
            var theme = role.GetTheme(themeId);
            if (theme == null || !theme.IsOpening())
            {
                return "Activity_Expired";
            }

            if (!(theme is IShopPurchasable))
            {
                return string.Empty;
            }

            if (no == 0 && theme.CanUpgrade())
            {
                if (product != null)
                {
                    var config = ThemesConfigCategory.Instance.Get(themeId);
                    if (config.ChargeItem != product)
                    {
                        return string.Empty;
                    }
                }

                if (theme.IsVip)
                {
                    // A role that already holds the upgrade gets the theme's own repeat-charge
                    // error.
                    return theme.GetRepeatChargeError();
                }

                if (theme.IsBuyVip)
                {
                    // IsBuyVip blocks a second upgrade purchase, and in the else-branch below it
                    // blocks every other charge entry too.
                    return "Activity_RepeatMail";
                }

                if (theme is ThemeDailyGift)
                {
                    // When the first daily gift is free it is skipped, so the upgrade is refused
                    // only if a paid entry is already sold out.
                    int length = theme.GetFirstConfig().IsFree() ? 1 : 0;
                    var configs = theme.GetCategory().GetValues();
                    for (int i = length; i < configs.Length; i++)
                    {
                        if (theme.IsSellout(configs[i].No))
                        {
                            return "Activity_SalesSingle";
                        }
                    }
                }
                else if (theme is ThemeBlindBox)
                {
                    // The blind box upgrade is refused once progress reaches the highest No in
                    // group 0.
                    if (theme.ProgValue >= theme.GetCategory().GetMaxNo(0))
                    {
                        return "Activity_LackDrawTimes";
                    }
                }

                return null;
            }
            else if (theme.IsBuyVip)
            {
                return "Activity_RepeatMail";
            }
            else if (theme is ThemeCustomGift customGift)
            {
                if (!customGift.CheckFillCustom(no))
                {
                    return "GiftPack_LackCustom";
                }
            }
            else if (theme is ThemeWelcomeBackBase welcomeBack)
            {
                if (!welcomeBack.IsInStartupState())
                {
                    return "Activity_Expired";
                }
            }

            // The entry must be unlocked, and the product must equal Product or Product2. Product2
            // is accepted only while IsInSale holds.
            if (product != null)
            {
                var config = theme.GetConfig(no);
                if (!config.IsUnlock(role, theme))
                {
                    return string.Empty;
                }

                if (config.Product != product)
                {
                    if (config.Product2 != product)
                    {
                        return string.Empty;
                    }
                    if (!config.IsInSale())
                    {
                        return "Activity_Expired";
                    }
                }
            }

            // Only single entries reach this sell-out check, because the upgrade path has already
            // returned null.
            if (theme.IsSelloutWithBonus(no))
            {
                return "Activity_Sellout";
            }

            return null;
        }

        #region 商场购买
        public static string CheckBuy(this ThemeComponent self, Role role, int themeId, int no, int num)
        {
            var theme = role.GetTheme(themeId);
            if (theme == null || !theme.IsOpening())
            {
                return "Activity_Expired";
            }

            if (!(theme is IShopPurchasable))
            {
                return string.Empty;
            }

            if (theme.IsSellout(no))
            {
                return "Activity_Sellout";
            }

            // Only purchases of more than one unit are compared against the shop limit, where -1
            // means no limit. With limit 5, 3 already bought and num 3, 3 + 3 > 5 gives
            // Activity_ShopLimit.
            if (num > 1)
            {
                var limit = theme.GetShopLimit(no);
                if (limit != -1 && theme.ProgFragValue.Get(theme, no) + num > limit)
                {
                    return "Activity_ShopLimit";
                }
            }

            if (theme is ThemeCustomGift gift && !gift.CheckFillCustom(no))
            {
                return "GiftPack_LackCustom";
            }

            var config = theme.GetConfig(no);
            // Entries marked IsCharge belong to CheckCharge, so they give string.Empty here, as do
            // non-positive or locked requests.
            if (num <= 0 || config.IsCharge || !config.IsUnlock(role, theme))
            {
                return string.Empty;
            }

            // The total price is Price * num.
            if (!role.CheckDiamond(config.Price * num))
            {
                return "NotEnough_Diamond";
            }

            return role.CheckBonus(config.GetFinalBonusInfos());
        }
        #endregion

        #region 商店兑换
        public static string CheckShop(this ThemeComponent self, Role role, int themeId, int no, int num = 1, bool prompt = false)
        {
            var theme = role.GetTheme(themeId);
            if (theme == null || !theme.IsOpening())
            {
                return "Activity_Expired";
            }

            if (!(theme is IShopExchangeable))
            {
                return string.Empty;
            }

            var config = theme.GetConfig(no);
            if (num <= 0 || !config.IsUnlock(role, theme))
            {
                return string.Empty;
            }

            // A SysUnlock above 0 names a game function that the role must have unlocked.
            if (config.SysUnlock > 0 && !role.IsUnlock(config.SysUnlock))
            {
                return "Unlock_Function";
            }

            var max = theme.GetShopLimit(no);
            // -1 means no limit. A fully used limit gives Activity_Shopout, and a limit that num
            // would overshoot gives Activity_ShopLimit: max 5, current 4 and num 2 is the latter
            // case.
            if (max != -1)
            {
                var cur = theme.GetQuantity(no);
                if (cur >= max)
                {
                    return "Activity_Shopout";
                }

                if (cur + num > max)
                {
                    return "Activity_ShopLimit";
                }
            }

            // Theme types can add their own limit through CheckShopLimitExt; a non-null result is
            // returned as is.
            var error = theme.CheckShopLimitExt(no);
            if (error != null)
            {
                return error;
            }

            var costItems = config.CostItems;
            var costNums = config.CostNums;
            // CostItems and CostNums are parallel arrays read by the same index. Each cost is
            // scaled by num, and the first shortage is returned.
            for (int i = 0; i < costItems.Length; i++)
            {
                error = role.CheckCostX(costItems[i], costNums[i] * num);
                if (error != null)
                {
                    return error;
                }
            }

            return role.CheckBonus(config.GetFinalBonusInfos());
        }
        #endregion

        #region 免费领取
        public static string CheckBonusFree(this ThemeComponent self, Role role, int themeId, int no)
        {
            var theme = role.GetTheme(themeId);
            if (theme == null || !theme.IsOpening())
            {
                return "Activity_Expired";
            }

            if (!(theme is IFreeRewardable))
            {
                return string.Empty;
            }

            // The claimed flag is tested before the config lookup, so an already claimed entry
            // reports Activity_Bonused even if its config is missing.
            if (theme.IsFreeBonused(no))
            {
                return "Activity_Bonused";
            }

            var config = theme.GetConfig(no);
            if (config == null)
            {
                return string.Empty;
            }

            if (!config.IsUnlock(role, theme))
            {
                return "Activity_NotFinish";
            }

            return null;
        }
        #endregion

        #region 领取进度
        public static string CheckBonus(this ThemeComponent self, Role role, int themeId)
        {
            List<int> result = null;
            // Passes a null list, so the shared check stops at the first claimable entry and
            // returns the reward check for it.
            return self.CheckBonus(role, themeId, ref result);
        }

        /// <summary>
        /// With a non-null result list, collects the numbers of all entries that can be claimed now
        /// instead of checking rewards, and returns null when any were collected.
        /// </summary>
        public static string CheckBonus(this ThemeComponent self, Role role, int themeId, ref List<int> result)
        {
            var theme = role.GetTheme(themeId);
            if (theme == null || !theme.IsOpening())
            {
                return "Activity_Expired";
            }

            // Display themes that have a HeroDrillRules mapping are rejected with Data_Error
            // before the reward interface is checked.
            if (theme is ThemeDisplay && HeroDrillRules.Mapping(theme.ID) != null)
            {
                return "Data_Error";
            }

            if (!(theme is IPlayRewardable))
            {
                return string.Empty;
            }

            if (theme is ThemeVip vip)
            {
                return CheckBonus(role, vip, ref result);
            }

            if (theme.IsAllBonused())
            {
                return "Activity_AllBonused";
            }

            int max = theme.GetMaxNo();
            // Scanning starts at the first unclaimed flag between 1 and max, skips claimed entries
            // and stops at the first unfinished one, so only a run of finished entries counts.
            // With 1 and 2 claimed, 3 and 4 finished and 5 unfinished, result gets 3 and 4.
            int start = Theme.BonusFlag.FirstFalse(theme, max, 1);
            for (int i = start; i <= max; i++)
            {
                if (theme.IsBonused(i))
                {
                    continue;
                }

                if (!theme.IsFinish(i))
                {
                    break;
                }

                if (result == null)
                {
                    return role.CheckBonus(theme.GetConfig(i).GetFinalBonusInfos());
                }

                result.Add(i);
            }

            if (result?.Count > 0)
            {
                return null;
            }

            // Nothing claimable, or nothing collected, ends in Activity_NoBonus.
            return "Activity_NoBonus";
        }

        /// <summary>
        /// The scan has two tracks. A role without VIP scans the basic claim flags and checks only
        /// the basic reward; a VIP role scans the VIP claim flags instead.
        /// </summary>
        private static string CheckBonus(Role role, ThemeVip theme, ref List<int> result)
        {
            if (!theme.IsVip)
            {
                if (theme.IsAllBonused())
                {
                    return "Activity_AllBonused";
                }

                int max = theme.GetMaxNo();
                int start = Theme.BonusFlag.FirstFalse(theme, max, 1);
                for (int i = start; i <= max; i++)
                {
                    if (theme.IsBonused(i))
                    {
                        continue;
                    }

                    if (!theme.IsFinish(i))
                    {
                        break;
                    }

                    if (result == null)
                    {
                        return role.CheckBonus(theme.GetConfig(i).GetBasicBonusInfo());
                    }

                    result.Add(i);
                }
            }
            else
            {
                if (theme.IsAllVipBonused())
                {
                    return "Activity_AllBonused";
                }

                int max = theme.GetMaxNo();
                int start = Theme.VipBonusFlag.FirstFalse(theme, max, 1);
                for (int i = start; i <= max; i++)
                {
                    if (theme.IsVipBonused(i))
                    {
                        continue;
                    }

                    if (!theme.IsFinish(i))
                    {
                        break;
                    }

                    if (result == null)
                    {
                        var config = theme.GetConfig(i);
                        // For a VIP entry whose basic reward was already claimed, only the VIP
                        // rewards are checked; otherwise GetBonusInfos is used.
                        return role.CheckBonus(theme.IsBonused(i) ? config.GetVipBonusInfos() : config.GetBonusInfos());
                    }

                    result.Add(i);
                }
            }

            if (result?.Count > 0)
            {
                return null;
            }

            return "Activity_NoBonus";
        }

        public static string CheckBonus(this ThemeComponent self, Role role, int themeId, int no)
        {
            var theme = role.GetTheme(themeId);
            if (theme == null || !theme.IsOpening())
            {
                return "Activity_Expired";
            }

            if (theme is ThemeDisplay && HeroDrillRules.Mapping(theme.ID) != null)
            {
                return "Data_Error";
            }

            if (!(theme is IPlayRewardable))
            {
                return string.Empty;
            }

            // Finish is tested first, so an unfinished entry returns the theme's own
            // GetUnfinishError for every theme type.
            if (!theme.IsFinish(no))
            {
                return theme.GetUnfinishError(no);
            }

            // VIP and level-VIP themes use their own claim flags and skip the IsBonused check
            // below, while a welcome-back theme must still be in its startup state.
            if (theme is ThemeVip vip)
            {
                return CheckBonus(role, vip, no);
            }

            if (theme is ThemeWelcomeBackBase welcomeBack)
            {
                if (!welcomeBack.IsInStartupState())
                {
                    return "Activity_Expired";
                }
            }
            else if (theme is ThemeLevelVip levelVip)
            {
                return CheckBonus(role, levelVip, no);
            }

            if (theme.IsBonused(no))
            {
                return "Activity_Bonused";
            }

            var config = theme.GetConfig(no);
            return role.CheckBonus(config.GetFinalBonusInfos());
        }

        /// <summary>
        /// A non-VIP role can claim only the basic reward, and once it has, the answer is
        /// Activity_NoVip2. A VIP role is refused only after its VIP flag for the entry is set.
        /// </summary>
        private static string CheckBonus(Role role, ThemeVip theme, int no)
        {
            if (!theme.IsVip)
            {
                if (theme.IsBonused(no))
                {
                    return "Activity_NoVip2";
                }

                return role.CheckBonus(theme.GetConfig(no).GetBasicBonusInfo());
            }

            if (theme.IsVipBonused(no))
            {
                return "Activity_Bonused";
            }

            var config = theme.GetConfig(no);
            var bonusInfos = theme.IsBonused(no) ? config.GetVipBonusInfos() : config.GetBonusInfos();
            return role.CheckBonus(bonusInfos);
        }

        /// <summary>
        /// Walks the theme's configs as reward groups. The group with No 0 has its basic reward
        /// checked first when entry no is still unclaimed. Each group for which IsGroupVip is true
        /// maps no to its own flag through GetLevelVipNo, and the first unclaimed one has the
        /// rewards of category config (no, group) checked. If nothing is left, the entry counts as
        /// claimed.
        /// </summary>
        private static string CheckBonus(Role role, ThemeLevelVip levelVip, int no)
        {
            var configs = levelVip.GetConfigs();
            var category = levelVip.GetConfig().GetCategory2<ThemeConfigCategory>();
            foreach (var config in configs)
            {
                if (config.Value.No == 0)
                {
                    if (!levelVip.IsBonused(no))
                    {
                        return role.CheckBonus(category.GetConfig(no, 0).GetBonusInfos());
                    }
                }

                if (!levelVip.IsGroupVip(config.Value.No))
                {
                    continue;
                }

                int tmpNo = levelVip.GetLevelVipNo(config.Value.No, no);
                if (!levelVip.IsVipBonused(tmpNo))
                {
                    var tmpConfig = category.GetConfig(no, config.Value.No);
                    return role.CheckBonus(tmpConfig.GetBonusInfos());
                }
            }

            return "Activity_Bonused";
        }

        public static string CheckBonusTask(this ThemeComponent self, Role role, int themeId, int taskId)
        {
            var theme = role.GetTheme(themeId);
            if (theme == null || !theme.IsOpening())
            {
                return "Activity_Expired";
            }

            // Finish is checked before the claimed flag, so an unfinished task always reports
            // Activity_NotFinish.
            if (!theme.IsTaskFinish(taskId))
            {
                return "Activity_NotFinish";
            }

            if (theme.IsTaskBonused(taskId))
            {
                return "Activity_Bonused";
            }

            var config = theme.GetTaskConfig(taskId);
            return role.CheckBonus(config.GetBonusInfos());
        }

        public static string CheckBonusGroupTasks(this ThemeComponent self, Role role, int themeId, int group)
        {
            var theme = role.GetTheme(themeId);
            if (theme == null || !theme.IsOpening())
            {
                return "Activity_Expired";
            }

            // Adds the rewards of every finished, unclaimed task in the group, leaving out tasks
            // marked IsFree, and checks them together in one role.CheckBonus call. If none
            // qualify, or the group has no tasks, the result is Activity_NotFinish.
            var bonusInfos = BonusInfos.Create();
            var configs = theme.GetTaskCategory().GetTasks(group);
            if (configs != null)
            {
                foreach (var config in configs)
                {
                    if (config.IsFree)
                    {
                        continue;
                    }

                    if (theme.IsTaskBonused(config.Id))
                    {
                        continue;
                    }

                    if (!theme.IsTaskFinish(config.Id))
                    {
                        continue;
                    }

                    bonusInfos.Add(config.GetBonusInfos());
                }
            }

            if (bonusInfos.IsEmpty)
            {
                return "Activity_NotFinish";
            }

            return role.CheckBonus(bonusInfos.Export());
        }

        public static string CheckBonusTasks(this ThemeComponent self, Role role, int themeId)
        {
            var theme = role.GetTheme(themeId);
            if (theme == null || !theme.IsOpening())
            {
                return "Activity_Expired";
            }

            var bonusInfos = BonusInfos.Create();
            // The same aggregation runs over all of the theme's tasks, keyed by task id.
            var configs = theme.GetTasks();
            if (configs != null)
            {
                foreach (var config in configs)
                {
                    if (config.Value.IsFree)
                    {
                        continue;
                    }

                    if (theme.IsTaskBonused(config.Key))
                    {
                        continue;
                    }

                    if (!theme.IsTaskFinish(config.Key))
                    {
                        continue;
                    }

                    bonusInfos.Add(config.Value.GetBonusInfos());
                }
            }

            if (bonusInfos.IsEmpty)
            {
                return "Activity_NotFinish";
            }

            return role.CheckBonus(bonusInfos.Export());
        }
        #endregion
    }
}
