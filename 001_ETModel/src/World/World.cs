namespace ETModel
{
    /// <summary>
    /// The game server's world domain: its server-wide records (Game is the world profile "p1").
    /// </summary>
    public class World : ServerDomain
    {
        public GameWorldProfile Game { get; }

        public World(string domainKey) : base(domainKey)
        {
            Game = new GameWorldProfile(this);
        }
    }
}
