namespace ETModel
{
    /// <summary>
    /// The records of one game server (its profiles and server-wide containers), kept in the
    /// common store under the server's domain key.
    /// </summary>
    public class ServerDomain : DDomain
    {
        public override Redis Redis => Redis.COMMON;

        public ServerDomain(string domainKey) : base(domainKey)
        {
        }
    }
}
