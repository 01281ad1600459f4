/*
 * Builds the localized strings for the mails an activity sends. Each method looks up its own fixed
 * Mail_Activity_ key and passes the activity name as the only argument.
 */
namespace ETHotfix
{
    /// <summary>
    /// 活动奖励邮件的标题和内容（按活动名本地化）。
    /// </summary>
    public partial class ActivitiesConfig
    {
        public static string GetMailTitle(string name)
        {
            return Mail.Localize("Mail_Activity_Title", name);
        }

        public static string GetMailOverflow(string name)
        {
            return Mail.Localize("Mail_Activity_Overflow", name);
        }

        public static string GetMailDailyTitle(string name)
        {
            return Mail.Localize("Mail_Activity_DailyTitle", name);
        }

        /// <summary>
        /// The expired mail's title and content use separate keys, so each wording can change
        /// without touching the other.
        /// </summary>
        public static string GetMailExpiredTitle(string name)
        {
            return Mail.Localize("Mail_Activity_ExpiredTitle", name);
        }

        public static string GetMailExpiredContent(string name)
        {
            return Mail.Localize("Mail_Activity_ExpiredContent", name);
        }
    }
}
