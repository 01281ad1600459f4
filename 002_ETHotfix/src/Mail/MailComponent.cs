namespace ETHotfix
{
    /// <summary>
    /// The mailboxes of the roles: each role's mails are a record of the user store
    /// ("mail:&lt;guid&gt;", one field per mail id).
    /// </summary>
    public class MailComponent : SingleEntity<MailComponent>
    {
        public const string KEY_PREFIX = "mail:";
    }
}
