using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The zone server's world domain: its server-wide records (Profile is the world profile
    /// "p2"), kept in the common store under "zone" and the zone's AppId.
    /// </summary>
    public class ZoneWorld : ServerDomain
    {
        public ZoneWorldProfile Profile { get; }

        public ZoneWorld(string domainKey) : base(domainKey)
        {
            Profile = new ZoneWorldProfile(this);
        }
    }
}
