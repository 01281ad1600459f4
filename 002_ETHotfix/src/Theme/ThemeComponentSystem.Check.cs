/*
 * Validates carnival draw, carnival card and theme assign requests before the component acts on
 * them. Most checks return null when the request may proceed and an error code string otherwise,
 * but a few paths return string.Empty or whatever CheckCostX yields. CheckCarnivalCardAuto builds
 * on CheckCarnivalCardStart, and both assign setters share CheckThemeAssignItems. Only
 * CheckThemeAssignGet changes state: it settles the assign theme before testing its output.
 */
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 嘉年华抽奖、翻牌和英雄派遣的命令检查（与 ThemeComponentSystem.PlayChecks.cs 的检查同样的写法）。
    /// </summary>
    public static partial class ThemeComponentSystem
    {
        public static string CheckCarnivalDraw(this ThemeComponent self, Role role, Theme theme, int num)
        {
            if (theme is null || theme.IsExpired())
                return ErrorCode.Activity_Over;
            // A non-positive count returns string.Empty, not null, and skips the cost check.
            if (num <= 0)
                return string.Empty;
            var config = theme.GetConfig();
            // The success value is whatever CheckCostX returns for the draw item and count.
            return role.CheckCostX(config.GetItem(), num);
        }

        /// <summary>
        /// 难度 1–3；最高难度计参与次数，次数用完时不能开始。
        /// </summary>
        public static string CheckCarnivalCardStart(this ThemeComponent self, Role role, CarnivalCard theme, int level)
        {
            if (theme is null || theme.IsExpired())
                return ErrorCode.Activity_Over;
            // Valid levels run from 1 to CarnivalCardLevelNum.Length minus one; any level outside
            // that range returns string.Empty, not null.
            if (level <= 0 || level >= CommonConfig.CarnivalCardLevelNum.Length)
                return string.Empty;
            // Only level 3 is limited by join times. For example, JoinTimes 5 with GetMaxTimes 5
            // fails at level 3, while levels 1 and 2 pass regardless.
            if (level == 3 && theme.JoinTimes >= theme.GetMaxTimes())
                return ErrorCode.Activity_NoTimes;
            return null;
        }

        /// <summary>
        /// 高级场的自动挑战要先解锁（IsAutoChallengeUnlocked）。
        /// </summary>
        public static string CheckCarnivalCardAuto(this ThemeComponent self, Role role, CarnivalCard theme, int level)
        {
            string error = self.CheckCarnivalCardStart(role, theme, level);
            // The unlock test runs only when the start check returned null, so the string.Empty
            // from an out-of-range level passes through unchanged.
            if (error == null && level == 3 && !theme.IsAutoChallengeUnlocked())
                return ErrorCode.Data_Error;
            return error;
        }

        /// <summary>
        /// 一局进行中，两张牌在这一局的范围内（0 为没翻开），且还没翻开过。
        /// </summary>
        public static string CheckCarnivalCardVerify(this ThemeComponent self, Role role, CarnivalCard theme, int lhs, int rhs)
        {
            if (theme is null || theme.IsExpired())
                return ErrorCode.Activity_Over;
            if (theme.IsBalanced())
                return ErrorCode.Data_Error;
            // Indexes the level table with the round's stored Level, and that entry bounds the
            // card numbers.
            int num = CommonConfig.CarnivalCardLevelNum[theme.Level];
            // 0 stands for an unturned card, so both zero passes. For example, with num 6, (2,2)
            // and (7,0) fail while (0,0) and (3,5) pass.
            if (lhs < 0 || rhs < 0 || lhs > num || rhs > num || (lhs != 0 && lhs == rhs))
                return ErrorCode.Data_Error;
            // Cards that are already finished cannot be turned again; zero slots skip this test.
            if ((lhs > 0 && theme.IsCardFinish(lhs)) || (rhs > 0 && theme.IsCardFinish(rhs)))
                return ErrorCode.Data_Error;
            return null;
        }

        public static string CheckCarnivalCardBalance(this ThemeComponent self, Role role, CarnivalCard theme)
        {
            if (theme is null || theme.IsExpired())
                return ErrorCode.Activity_Over;
            if (theme.IsBalanced())
                return ErrorCode.Data_Error;
            return null;
        }

        /// <summary>
        /// 每次 50 钻石，每天最多买 10 次。
        /// </summary>
        public static string CheckCarnivalCardBuy(this ThemeComponent self, Role role, CarnivalCard theme, int num)
        {
            if (theme is null || theme.IsExpired())
                return ErrorCode.Activity_Over;
            if (num <= 0)
                return ErrorCode.Data_Error;
            // For example, with BuyTimes 8, num 2 reaches 10 and passes, while num 3 reaches 11
            // and fails.
            if (theme.BuyTimes + num > 10)
                return ErrorCode.Activity_NoBuyTimes;
            // This test follows the limit check, so with BuyTimes not negative, num is at most 10
            // here and the cost at most 500.
            if (!role.CheckDiamond(num * 50))
                return ErrorCode.NotEnough_Diamond;
            return null;
        }

        /// <summary>
        /// 派遣的图纸：最多 MaxNormal 个，不重复，都是本组的图纸且玩家拥有。
        /// </summary>
        public static string CheckThemeAssignSet(this ThemeComponent self, Role role, ThemeAssign theme, int[] items)
        {
            return CheckThemeAssignItems(role, theme, items, ThemeAssignConfig.Shape, ThemeAssignConfig.MaxNormal);
        }

        /// <summary>
        /// 派遣的王座：最多 Max 个，不重复，都是本组的王座且玩家拥有。
        /// </summary>
        public static string CheckThemeAssignThroneSet(this ThemeComponent self, Role role, ThemeAssign theme, int[] items)
        {
            return CheckThemeAssignItems(role, theme, items, ThemeAssignConfig.Throne, ThemeAssignConfig.Max);
        }

        private static string CheckThemeAssignItems(Role role, ThemeAssign theme, int[] items, int type, int max)
        {
            if (theme == null || !theme.IsOpening())
                return "Activity_Expired";
            // Distinct catches repeats: [5, 5] has one distinct value against a length of 2. An
            // empty array passes every test and returns null.
            if (items == null || items.Length > max || items.Distinct().Count() != items.Length)
                return ErrorCode.Data_Error;
            ThemeAssignCategory group = theme.GetGroupCategory();
            foreach (int itemId in items)
            {
                ThemeAssignConfig config = group?.GetConfig(itemId);
                if (config == null || config.Type != type)
                    return ErrorCode.Data_Error;
                // Shape items are looked up in ShapeContainer and any other type in Thrones; the
                // first item that fails ends the check.
                bool owned = type == ThemeAssignConfig.Shape ? role.ShapeContainer.Get(itemId) != null : role.Thrones.Get(itemId) != null;
                if (!owned)
                    return ErrorCode.Data_Error;
            }
            return null;
        }

        /// <summary>
        /// 先结算到现在，没有产出时不能领取。
        /// </summary>
        public static string CheckThemeAssignGet(this ThemeComponent self, Role role, ThemeAssign theme)
        {
            if (theme == null || !theme.IsOpening())
                return "Activity_Expired";
            // Settles output up to now before reading ProgValue, so the theme is already balanced
            // even when the check then fails.
            theme.Balance(true);
            if (theme.ProgValue <= 0)
                return "Activity_NoBonus";
            return null;
        }
    }
}
