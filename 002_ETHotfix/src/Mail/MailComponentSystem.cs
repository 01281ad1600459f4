namespace ETHotfix
{
    public static partial class MailComponentSystem
    {
        public static string GetKey(long guid)
        {
            return MailComponent.KEY_PREFIX + RadixHelper.UID(guid);
        }

        /// <summary>
        /// Puts the mail into the role's mailbox under a new id, with the send time it was made
        /// with (SetSendTime).
        /// </summary>
        public static void Post(Mail mail, long guid)
        {
            DData data = mail.Export();
            int id = (int)(IdGenerater.GenerateId() & int.MaxValue);
            Redis.USER.SafeUpdateDDataAsync(GetKey(guid), new DData(id.ToString(), data)).Coroutine();
        }

        public static void Post(Mail mail, string guid)
        {
            Post(mail, RadixHelper.UID(guid));
        }
    }
}
