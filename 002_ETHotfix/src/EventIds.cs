/*
 * Holds integer constants for event ids, numbered consecutively from 10001 to 10009, each name
 * with a distinct value.
 */
namespace ETHotfix
{
    public class EventIds
    {
        public const int RoleDailyTaskActive = 10001;
        public const int RoleRecordCharged = 10002;
        public const int RolePassChapter = 10003;
        public const int RolePassLevel = 10004;
        public const int RoleHeroQuality = 10005;
        public const int RoleWeeklyRemnant = 10006;
        public const int ZoneReady = 10007;
        public const int GameReady = 10008;
        public const int RealRoleRecordCharged = 10009;
    }
}
