namespace ETModel
{
    /// <summary>
    /// Handles an actor message that reaches an entity with a mailbox of the name its
    /// [MailboxHandler] gives, in the processes of its AppType.
    /// </summary>
    public interface IMailboxHandler
    {
        ETTask Handle(Session session, Entity entity, object actorMessage);
    }

    public class MailboxHandlerAttribute : BaseAttribute
    {
        public AppType AppType { get; }

        public string MailboxType { get; }

        public MailboxHandlerAttribute(AppType appType, string mailboxType)
        {
            AppType = appType;
            MailboxType = mailboxType;
        }
    }
}
