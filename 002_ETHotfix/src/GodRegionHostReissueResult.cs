/*
 * Turns a reissue push carrying two amounts into a personal mail and posts it to the pushed role.
 * The "g" amount is attached as bonus 1138 and the "f" amount as bonus 1131. The mail is stamped
 * with the push's "time" value.
 */
using ETModel;

namespace ETHotfix
{
    public class GodRegionHostReissueResult : IPushHandler
    {
        public override string Name => "GodRegionHostReissueResult";
         
        private readonly string Mail_GodRegionHostReissue = Mail.Localize("Mail_GodRegionHostReissue");
        private readonly string Mail_GodRegionHostReissueContent = Mail.Localize("Mail_GodRegionHostReissueContent");
        public override async ETTask Run(Role role, DData args)
        {
            var godJade = args.QueryInt("g", 0); //神晶
            var familyJade = args.QueryInt("f", 0); //仙盟神晶
            DData[] attach;
            // Attaches only the amounts that are positive, so a mail carries one or two bonus
            // entries.
            if (godJade > 0 && familyJade > 0)
            {
                attach = new DData[] { BonusInfo.Export(1138, godJade), BonusInfo.Export(1131, familyJade) };
            }
            else if (godJade > 0)
            {
                attach = new DData[] { BonusInfo.Export(1138, godJade) };
            }
            else
            {
                // This branch is taken whenever godJade is not positive, whatever familyJade
                // holds, so a push with both amounts at zero still mails a 1131 entry of 0.
                attach = new DData[] { BonusInfo.Export(1131, familyJade) };
            }
            var mail = Mail.Personal.Create(Mail_GodRegionHostReissue, Mail_GodRegionHostReissueContent).SetAttach(attach, "跨服神域").SetSendTime(args.QueryLong("time"));
            MailComponentSystem.Post(mail, role.Guid);
            await ETTask.CompletedTask;
        }
    }
}
