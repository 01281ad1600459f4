using System.Collections.Generic;

namespace ETModel
{
    public partial class Player
    {
        /// <summary>
        /// The battles the player has started and not yet balanced, by battle type: their seed,
        /// teams, fills, tactics and, after a jump, the checked result (PlayerBattleExtension).
        /// They live only while the player is loaded.
        /// </summary>
        public readonly Dictionary<int, DData> Battles = new Dictionary<int, DData>();
    }
}
