using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. It holds the destiny
    /// arena's records (loaded at Init, saved after each change and at Unload) and the fights
    /// under way: guid → (opponent, start time), each side under its own guid.
    /// </summary>
    public partial class ZoneDestinyArenaComponent : SingleComponent<ZoneDestinyArenaComponent>
    {
        public ZoneDestinyArena Data;

        public readonly Dictionary<string, (string Target, long Time)> Battles = new Dictionary<string, (string, long)>();
    }

    /// <summary>
    /// The zone side of the destiny arena. The first commit holds only the handlers
    /// (DestinyArenaZone.cs), the message names and DestinyArenaConfig's board: RankCapacity ranks,
    /// robots on the ranks nobody holds, MatchTargetCount opponents out of the MatchPoolSize ranks
    /// above the player (the last ranks for one not on the board), InBattleTime for a fight. A win
    /// over a better rank takes that rank, the loser takes the winner's old one.
    /// </summary>
    public static partial class ZoneDestinyArenaComponentSystem
    {
        public static async ETTask Init(this ZoneDestinyArenaComponent self)
        {
            self.Data = await GameplayDomain.Create<ZoneDestinyArena>();
            Log.Info($"ZoneDestinyArenaComponent Init: {self.Data.Players.Count} players");
        }

        public static void Ready(this ZoneDestinyArenaComponent self)
        {
            Log.Info("ZoneDestinyArenaComponent Ready");
        }

        public static async ETTask Unload(this ZoneDestinyArenaComponent self)
        {
            await self.Data.FlushAsync();
            Log.Info("ZoneDestinyArenaComponent Unload");
        }
    }
}
