using ETModel;

namespace ETHotfix
{
    public static partial class Api
    {
        /// <summary>
        /// The calls that reach a role on the game server that made it (the AppId in its guid).
        /// </summary>
        public static class Player
        {
            /// <summary>
            /// Runs the push handler of the name (IPushHandler) on the role, one way
            /// (MSG_G2G_PLAYER_PUSH).
            /// </summary>
            public static void Push(string guid, string name, DData args)
            {
                Zone.PostApp(RadixHelper.AppId(guid), 7016, new DData("guid", guid, "name", name, "args", args));
            }

            /// <summary>
            /// The role's team of the type as its game server exports it ({"team": …}), asked
            /// with CMD_G2G_ROLE_TEAM; null when it cannot be had.
            /// </summary>
            public static async ETTask<DData> GetTeamAsync(string guid, TeamType type)
            {
                DData result = await Zone.SendApp(RadixHelper.AppId(guid), 7026, new DData("guid", guid, "type", (int)type));
                return ErrType.IsSuccess(result) && result.QueryData("team") != null ? result : null;
            }
        }
    }
}
