using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The game side of the camp war play service (service 81): the camp war's tokens (7062,
    /// 7063) a role gets are the service's, not the role's items.
    /// </summary>
    public class CampWarServiceProxy
    {
        public readonly PlayServiceConfig Config;

        public CampWarServiceProxy(PlayServiceConfig config)
        {
            Config = config;
        }

        /// <summary>
        /// The grant is logged for the service; the first commit shows no message that hands it
        /// to the service's process.
        /// </summary>
        public void AddToken(Role role, int classId, int amount, string logFrom, int magicType)
        {
            Log.Info($"camp war {Config.Id}: {role} token {classId} x{amount} ({logFrom}, {magicType})");
        }
    }
}
