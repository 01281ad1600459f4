using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The players this game server holds, by role guid: online ones and those loaded to be read
    /// (GetOrLoad). Accounts map to their role guid in the user store.
    /// </summary>
    public class PlayerComponent : SingleComponent<PlayerComponent>
    {
        public readonly Dictionary<long, Player> Players = new Dictionary<long, Player>();

        /// <summary>
        /// Loads under way, so two requests for one role share one load.
        /// </summary>
        public readonly Dictionary<long, ETTask<Player>> Loading = new Dictionary<long, ETTask<Player>>();
    }
}
