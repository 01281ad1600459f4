/*
 * Shared rules for theme table rows: it splits a row's bonus list into a base part and a VIP part,
 * reads the price, purchase-limit, sale and unlock columns, and picks rows for the loop type the
 * player's Theme reports. Each ThemeConfigCategory overload calls theme.GetLoopsType() and passes
 * the result to the matching overload in the category. A Theme must therefore be given, and rows
 * of other loop types never come back.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 表行的奖励和活动表行的通用判断。奖励由 IConfig.GetBonusInfos 读（BonusId1/BonusNum1 …）：
    /// 第一项是基础奖励，其余是 VIP 奖励。活动表按玩家活动的循环（GetLoopsType）取行。
    /// </summary>
    public static class ThemeConfigHelper
    {
        /// <summary>
        /// 第一项奖励（基础奖励）。
        /// </summary>
        public static List<BonusInfo> GetBasicBonusInfo(this IConfig self)
        {
            List<BonusInfo> list = self.GetBonusInfos();
            // GetRange returns a new one-item list, so callers may change it without touching the
            // row. With bonuses [A, B, C] this gives [A]. A missing or empty list gives an empty
            // list, not null.
            return list == null || list.Count == 0 ? new List<BonusInfo>() : list.GetRange(0, 1);
        }

        /// <summary>
        /// 第二项起的奖励（VIP 奖励）。
        /// </summary>
        public static List<BonusInfo> GetVipBonusInfos(this IConfig self)
        {
            List<BonusInfo> list = self.GetBonusInfos();
            // Everything after the first item: [A, B, C] gives [B, C]. With zero or one item there
            // is no VIP part, and an empty list comes back.
            return list == null || list.Count < 2 ? new List<BonusInfo>() : list.GetRange(1, list.Count - 1);
        }

        /// <summary>
        /// 实际发放的奖励：全部奖励。
        /// </summary>
        public static List<BonusInfo> GetFinalBonusInfos(this IConfig self)
        {
            // Unlike the two methods above, this hands on whatever GetBonusInfos returns, null
            // included.
            return self.GetBonusInfos();
        }

        /// <summary>
        /// 自选礼包第 no 档玩家选择的奖励（每个自选位一项）。
        /// </summary>
        public static List<BonusInfo> GetCustomBonusInfos(this ThemeConfig self, ThemeCustomGift gift, int no)
        {
            List<BonusInfo> list = new List<BonusInfo>();
            // Slots are numbered from 1 up to the length of Custom. A row with no Custom array has
            // no slots and yields an empty list.
            int count = self.Custom?.Length ?? 0;
            for (int i = 1; i <= count; i++)
            {
                BonusInfo bonus = gift.GetCustomBonus(no, i);
                // A slot the player has not filled gives null and is skipped, so the list can be
                // shorter than the slot count.
                if (bonus != null)
                {
                    list.Add(bonus);
                }
            }
            return list;
        }

        /// <summary>
        /// 免费档：没有价格也没有充值商品。
        /// </summary>
        public static bool IsFree(this ThemeConfig self)
        {
            // Both conditions must hold: a row with price 0 but a product set is not free.
            return self.Price <= 0 && string.IsNullOrEmpty(self.Product);
        }

        /// <summary>
        /// 限购次数 -1 为不限购。
        /// </summary>
        public static bool IsNoLimit(this ThemeConfig self)
        {
            // Only exactly -1 means no limit; every other value, 0 included, counts as limited.
            return self.Cond == -1;
        }

        /// <summary>
        /// 在折扣时间内（SaleBegin/SaleEnd 列，秒）。
        /// </summary>
        public static bool IsInSale(this ThemeConfig self)
        {
            long now = DateMgr.Game.Now;
            int end = self.QueryInt("SaleEnd");
            // A SaleEnd of 0 or less means no sale window. Begin is inclusive and end is
            // exclusive: with SaleBegin 1000 and SaleEnd 2000, now 1999 is in sale and now 2000 is
            // not.
            return end > 0 && now >= self.QueryInt("SaleBegin") && now < end;
        }

        /// <summary>
        /// 行的解锁条件（UnlockType/UnlockValue，见 ActivityUnlock；延时类从活动开始算）。
        /// </summary>
        public static bool IsUnlock(this ThemeConfig self, Role role, Theme theme = null)
        {
            // Without a theme, 0 is passed as the start time for delay-type conditions.
            return ActivityUnlock.IsUnlock(role, self.UnlockType, self.UnlockValue, theme?.StartTime ?? 0);
        }

        public static ThemeConfig GetConfig(this ThemeConfigCategory self, Theme theme, int no)
        {
            return self.GetConfig(no, theme.GetLoopsType());
        }

        public static Dictionary<int, ThemeConfig> GetConfigs(this ThemeConfigCategory self, Theme theme)
        {
            return self.GetConfigs(theme.GetLoopsType());
        }

        public static ThemeConfig GetFirst(this ThemeConfigCategory self, Theme theme)
        {
            return self.GetFirst(theme.GetLoopsType());
        }

        public static ThemeConfig GetLast(this ThemeConfigCategory self, Theme theme)
        {
            return self.GetLast(theme.GetLoopsType());
        }

        public static int GetMaxNo(this ThemeConfigCategory self, Theme theme)
        {
            return self.GetMaxNo(theme.GetLoopsType());
        }

        /// <summary>
        /// Extension-block members on ThemeTaskConfig. Task looks up the pool row by TaskId on
        /// every read, with nothing cached. IsFree is true only for the FreeBonus id, and
        /// Theme_Expired.DoExpireTaskBonus skips such tasks.
        /// </summary>
        extension(ThemeTaskConfig self)
        {
            /// <summary>
            /// 任务类型（任务池表中 TaskId 的行）。
            /// </summary>
            public ThemeTaskPoolConfig Task => ThemeTaskPoolConfigCategory.Instance.Get(self.TaskId);

            /// <summary>
            /// 免费领取的任务（不计入一键领取）。
            /// </summary>
            public bool IsFree => self.TaskId == ThemeTaskConfigId.FreeBonus;
        }
    }
}
