using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. The zone's bullet chat
    /// (跨服弹幕) to the game servers goes through its system.
    /// </summary>
    public partial class CrossServerComponent : SingleComponent<CrossServerComponent>
    {
    }

    public static partial class CrossServerComponentSystem
    {
        /// <summary>
        /// A bullet chat line of a role to every game server (MSG_G2G_CROSS_BULLET_CHAT): who
        /// said it (role, name, dist), where (type, sub) and what (kind with its two values).
        /// </summary>
        public static void SendBulletChat(this CrossServerComponent self, string role, string name, int dist, int type, int sub, int kind, string value1, int value2)
        {
            Api.Zone.PostDists(7030, new DData("role", role, "name", name, "dist", dist, "type", type, "sub", sub, "kind", kind, "p1", value1, "p2", value2));
        }

        /// <summary>
        /// A push of the bullet chat of a type to every player of every game server
        /// (MSG_G2G_CROSS_BULLET_BROADCAST).
        /// </summary>
        public static void BroadcastBullet(this CrossServerComponent self, int type, ushort msgId, DData data)
        {
            Api.Zone.PostDists(7031, new DData("type", type, "id", (int)msgId, "data", data));
        }
    }
}
