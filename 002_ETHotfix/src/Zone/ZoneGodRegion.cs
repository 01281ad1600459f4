using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The records of the cross-server god region (天神争霸), kept in the common store: the hosts
    /// (主盟) with their guards and guard requests, the players' synced data, and the last fights
    /// shown to everyone.
    /// </summary>
    public class ZoneGodRegion : GameplayDomain
    {
        public readonly ZoneGodRegionHosts Hosts;

        public readonly ZoneGodRegionPlayers Players;

        public readonly ZoneGodRegionShows Shows;

        public ZoneGodRegion() : base("godregion")
        {
            Hosts = new ZoneGodRegionHosts(this);
            Players = new ZoneGodRegionPlayers(this);
            Shows = new ZoneGodRegionShows(this);
        }
    }

    /// <summary>
    /// host guid → its data ("data"), battle setting ("setting"), guards ("guards"), guard
    /// requests ("requests"), final report ("report"), reward ("g", "f") and whether it was taken
    /// ("got").
    /// </summary>
    public class ZoneGodRegionHosts : ZoneDataContainer
    {
        public override string DataKey => "p1";

        public ZoneGodRegionHosts(DDomain domain) : base(domain)
        {
        }
    }

    /// <summary>
    /// player guid → the keys its game server syncs.
    /// </summary>
    public class ZoneGodRegionPlayers : ZoneDataContainer
    {
        public override string DataKey => "p2";

        public ZoneGodRegionPlayers(DDomain domain) : base(domain)
        {
        }
    }

    /// <summary>
    /// fight number → a finished fight ("guid", "target", "win", "time").
    /// </summary>
    public class ZoneGodRegionShows : ZoneDataContainer
    {
        public override string DataKey => "p3";

        public ZoneGodRegionShows(DDomain domain) : base(domain)
        {
        }
    }
}
