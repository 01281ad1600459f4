/*
 * Holds server-wide constants: the team check switch and the number of seconds in a day, 24 * 60 *
 * 60 = 86400.
 */
namespace ETHotfix
{
    /// <summary>
    /// 服务器的开关和常量：CheckTeam 时战斗结算的回复带上出战队伍和战斗逻辑版本（sver）供核对。
    /// </summary>
    public static class Define
    {
        public const bool CheckTeam = true;

        public const int ONE_DAY_SECONDS = 24 * 60 * 60;
    }
}
