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
            if (bonus != null && bonus.Count > 0)
                mail.SetAttach(bonus, logFrom);
            MailComponentSystem.Post(mail, role.Guid);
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
        /// 回执已当场消耗（不再等 Consume）。
        /// </summary>
        public static void NotifyConsumed(this ChargeComponent self, Role role, in PayReceipt receipt)
        {
            Log.Info($"charge gift {receipt.GiftId} of role {role.Guid} consumed on delivery");
        }
    }
}
