#if SERVER
namespace ETHotfix
{
    public enum ActivityAdsKind
    {
        Watch = 0,
        Milestone = 1,
        PrivilegeDaily = 2,
        DailyFree = 3,
    }
}
#endif
