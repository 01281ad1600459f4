using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The data center's exchange codes (Center role; GiftCodeComponentSystem): which role used
    /// which share code is kept in Redis.COMMON.
    /// </summary>
    public class GiftCodeComponent : SingleComponent<GiftCodeComponent>
    {
        /// <summary>
        /// The exchanges (code row and role) running: one of each at a time.
        /// </summary>
        public readonly HashSet<string> Exchanging = new HashSet<string>();
    }
}
