/*
 * Grants charged purchases on the game server. NotifyCharged, reached from message 7005, finds or
 * loads the bill's role, passes the bill's theme, goods and product to ThemeComponent.Charge and
 * then flushes the role. SendBonus mails a bonus to a role, while ProcessRebuy and NotifyConsumed
 * only log. ChargeComponent itself holds no state; the logic lives in these extension methods.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 游戏服的充值发放：回执要求走邮件时把奖励寄给角色，回执被当场消耗时记下，
    /// 不能再次发放的重复购买记下。
    /// </summary>
    public class ChargeComponent : SingleComponent<ChargeComponent>
    {
    }

    public static class ChargeComponentSystem
    {
        /// <summary>
        /// 充值奖励走邮件：标题为商品名（活动名）的个人邮件。
        /// </summary>
        public static void SendBonus(this ChargeComponent self, Role role, ChargeConfig product, in PayReceipt receipt, List<BonusInfo> bonus, string name, string logFrom)
        {
            Mail mail = Mail.Personal.Create(ActivitiesConfig.GetMailTitle(name), ActivitiesConfig.GetMailOverflow(name));
            // The mail is posted even with no bonus; attachments are set only for a non-empty
            // list.
            if (bonus != null && bonus.Count > 0)
                mail.SetAttach(bonus, logFrom);
            MailComponentSystem.Post(mail, role.Guid);
            // A null product is logged as an empty name.
            Log.Info($"charge {product?.Product} gift {receipt.GiftId} of role {role.Guid} sent by mail ({logFrom})");
        }

        /// <summary>
        /// 不能再次发放的重复购买：不发放，记下。
        /// </summary>
        public static void ProcessRebuy(this ChargeComponent self, Role role, ChargeConfig product, in PayReceipt receipt, string name, string logFrom)
        {
            Log.Warning($"charge {product?.Product} gift {receipt.GiftId} of {name} rebought by role {role.Guid}: not granted again ({logFrom})");
        }

        /// <summary>
        /// 7005：计费服通知账单已到账（只有商店回调验过并置为已充值的账单才会通知）。账单的角色
        /// （不在线则加载，之后保存）按账单的活动（theme）和档位（goods，回执的 GiftId）经
        /// ThemeComponent.Charge 得到购买；没有活动的账单不发放，记下。
        /// </summary>
        public static async ETTask<DData> NotifyCharged(this ChargeComponent self, DData bill)
        {
            string billNo = bill.QueryString("billNo");
            int themeId = bill.QueryInt("theme");
            // A theme of 0 returns null without loading any role.
            Player player = themeId == 0 ? null : await SingleComponent<PlayerComponent>.Instance.GetOrLoad(bill.QueryLong("uid"));
            // Both a missing theme and a missing role answer Data_Error and grant nothing.
            if (player == null)
            {
                Log.Warning($"charge bill {billNo} of role {bill.QueryLong("uid")} theme {themeId}: no theme or no role, not granted");
                return ResponseUtil.CommonError(ErrType.Data_Error);
            }
            try
            {
                // The receipt carries only the bill's goods as GiftId; it is passed by ref, so
                // Charge can change it.
                PayReceipt receipt = new PayReceipt { GiftId = bill.QueryInt("goods") };
                // An unknown product, or a missing config category, reaches Charge as null.
                SingleComponent<ThemeComponent>.Instance.Charge(player.Role, themeId, ChargeConfigCategory.Instance?.GetProduct(bill.QueryString("product")), ref receipt, "charge " + billNo);
            }
            finally
            {
                // In finally so the role is saved even when Charge throws; the exception still
                // propagates after the flush.
                await player.Role.FlushAsync();
            }
            return ResponseUtil.Success;
        }

        /// <summary>
        /// 回执已当场消耗（不再等 Consume）。
        /// </summary>
        public static void NotifyConsumed(this ChargeComponent self, Role role, in PayReceipt receipt)
        {
            Log.Info($"charge gift {receipt.GiftId} of role {role.Guid} consumed on delivery");
        }
    }
}
