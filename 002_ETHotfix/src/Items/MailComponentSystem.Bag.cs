using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static partial class MailComponentSystem
    {
        /// <summary>
        /// Mails the role what a full bag could not take (Role.OverflowItems) and empties the
        /// overflow bag. An item instance goes with its iid as the seed it is made again from.
        /// </summary>
        public static void FlushBagMail(this MailComponent self, Role role)
        {
            RewardInfos items = role.OverflowItems;
            if (items.Count == 0)
                return;
            List<BonusInfo> bonus = new List<BonusInfo>(items.Count);
            foreach (RewardInfo info in items.Rewards.Values)
                bonus.Add(BonusInfo.Build(info.Id, (int)info.Num));
            foreach (RewardInfo info in items.ExtRewards.Values)
                bonus.Add(BonusInfo.Build(info.Id, (int)info.Num, info.Iid));
            items.Clear();
            Post(Mail.Personal.Create(Mail.Localize("Mail_Bag_Overflow"), Mail.Localize("Mail_Bag_Overflow_Content"))
                    .SetAttach(bonus, LogFrom.BagOverflow), role.Guid);
        }
    }
}
