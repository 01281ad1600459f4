/*
 * Keeps the PlayerSession of each playing client by role guid; the awake and load systems both run
 * PlayerSessionComponentSystem.Awake, so the send, close and disconnect hooks are set on creation
 * and again on each load.
 */
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The PlayerSessions of the clients playing on this game server, by role guid.
    /// </summary>
    public class PlayerSessionComponent : SingleComponent<PlayerSessionComponent>
    {
        /// <summary>
        /// One entry per guid: Login closes and replaces an older session, and Leave removes an
        /// entry only while it still holds that session.
        /// </summary>
        public readonly Dictionary<long, PlayerSession> Sessions = new Dictionary<long, PlayerSession>();
    }

    [ObjectSystem]
    public class PlayerSessionComponentAwakeSystem : AwakeSystem<PlayerSessionComponent>
    {
        public override void Awake(PlayerSessionComponent self)
        {
            self.Awake();
        }
    }

    [ObjectSystem]
    public class PlayerSessionComponentLoadSystem : LoadSystem<PlayerSessionComponent>
    {
        public override void Load(PlayerSessionComponent self)
        {
            self.Awake();
        }
    }
}
