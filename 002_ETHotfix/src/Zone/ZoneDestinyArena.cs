using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The records of the cross-server destiny arena (命运对决), kept in the common store: the
    /// rank board (rank → the guid holding it; a rank nobody holds is its robot's,
    /// DestinyArenaConfig.BuildDestinyArenaRobotGuid) and the players (their rank, wins, losses and
    /// last opponent list).
    /// </summary>
    public class ZoneDestinyArena : GameplayDomain
    {
        public readonly ZoneDestinyArenaRanks Ranks;

        public readonly ZoneDestinyArenaPlayers Players;

        public ZoneDestinyArena() : base("destinyarena")
        {
            Ranks = new ZoneDestinyArenaRanks(this);
            Players = new ZoneDestinyArenaPlayers(this);
        }
    }

    public class ZoneDestinyArenaRanks : ZoneDataContainer
    {
        public override string DataKey => "p1";

        public ZoneDestinyArenaRanks(DDomain domain) : base(domain)
        {
        }
    }

    public class ZoneDestinyArenaPlayers : ZoneDataContainer
    {
        public override string DataKey => "p2";

        public ZoneDestinyArenaPlayers(DDomain domain) : base(domain)
        {
        }
    }

    /// <summary>
    /// The records of the destiny arena's cup: the captains' teams and power ("team", "power")
    /// and their cup matches ("matches").
    /// </summary>
    public class ZoneDestinyArenaCup : GameplayDomain
    {
        public readonly ZoneDestinyArenaCupPlayers Players;

        public ZoneDestinyArenaCup() : base("destinyarenacup")
        {
            Players = new ZoneDestinyArenaCupPlayers(this);
        }
    }

    public class ZoneDestinyArenaCupPlayers : ZoneDataContainer
    {
        public override string DataKey => "p1";

        public ZoneDestinyArenaCupPlayers(DDomain domain) : base(domain)
        {
        }
    }
}
