/*
 * Grants the questionnaire reward for message 1025 once per role. The feature must be enabled and
 * unlocked, and record 1092 must hold an end time still in the future. It then marks record 30 and
 * mails the reward list from CommonConfig.JpQuestionReward.
 */
using ETModel;
using System;

namespace ETHotfix
{
    /// <summary>
    /// 问卷奖励
    /// </summary>
    public class CMD_QUESTION_BONUS : RoleCommand
    {
        public override ushort GetMsgID() { return 1025; }

        /// <summary>
        /// Mail titles and contents are localized once, in static fields, when the class is first
        /// used.
        /// </summary>
        private static string Mail_QuestionTitle = Mail.Localize("Mail_QuestionTitle");
        private static string Mail_QuestionContent = Mail.Localize("Mail_QuestionContent");
        private static string Mail_JpQuestionTitle = Mail.Localize("Mail_JpQuestionTitle");
        private static string Mail_JpQuestionContent = Mail.Localize("Mail_JpQuestionContent");

        public async override ETTask<DData> ProcessCommand(Role role, DData args)
        {
            if (!VER.EnableQuestion) return ResponseUtil.CommonError("NotOpen");
            if (!role.IsUnlock(Modfunction.OpenQuestion)) return ResponseUtil.CommonError("NotOpen");

            long endtime = role.GetRecord(1092);
            if (endtime <= DateMgr.Game.Now) return ResponseUtil.CommonError("NotOpen");

            int type = 30;
            int[] rewards = CommonConfig.JpQuestionReward;
            string title = Mail_JpQuestionTitle;
            string lang = Mail_JpQuestionContent;

            if (role.HasRecord(type)) return ResponseUtil.CommonError("Activity_Bonused");

            // The claim flag is set before the mail is posted, even when the reward list is empty,
            // so any later request fails as already claimed.
            role.SetRecord(type, true);
            if (rewards != null && rewards.Length > 0)
            {
                var mail = Mail.Personal.Create(title, lang).SetAttach(BonusInfo.Export(rewards), "问卷奖励");
                MailComponentSystem.Post(mail, role.Guid);
            }

            return ResponseUtil.Success;
        }
    }
}
