using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static partial class Api
    {
        /// <summary>
        /// 喇叭: a broadcast text (HornType, its key "Broadcast_…" and its arguments) to the players
        /// of this game server (SendDist) or of every game server (SendZone).
        /// </summary>
        public static class Horn
        {
            public static DData Build(HornType type, params object[] args)
            {
                return new DData("type", (int)type, "key", type.ToKey(), "args", new List<object>(args));
            }

            public static void SendDist(HornType type, params object[] args)
            {
                Broadcast(Build(type, args));
            }

            public static void SendZone(HornType type, params object[] args)
            {
                Zone.PostDists(IMSGID.MSG_G2G_HORN_SERVER, Build(type, args));
            }

            /// <summary>
            /// The horn to every connected player of this server.
            /// </summary>
            public static void Broadcast(DData horn)
            {
                SingleComponent<PlayerComponent>.Instance?.Broadcast(IMSGID.MSG_G2G_HORN_SERVER, horn);
            }
        }
    }
}
