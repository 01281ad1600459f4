namespace ETModel
{
    /// <summary>
    /// The game server's world domain: its server-wide records (Game is the world profile "p1",
    /// Charge the charge profile "p7"), kept in the common store under "world:&lt;dist&gt;".
    /// </summary>
    public class World : ServerDomain
    {
        public const string DOMAIN_PREFIX = "world:";

        public GameWorldProfile Game { get; }

        public GameChargeProfile Charge { get; }

        public World(string domainKey) : base(domainKey)
        {
            Game = new GameWorldProfile(this);
            Charge = new GameChargeProfile(this);
        }
    }
}
