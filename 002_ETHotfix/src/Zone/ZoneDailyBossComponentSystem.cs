using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class ZoneDailyBossComponent : SingleComponent<ZoneDailyBossComponent>
    {
    }

    public static partial class ZoneDailyBossComponentSystem
    {
        public static async ETTask Init(this ZoneDailyBossComponent self)
        {
            Log.Info("ZoneDailyBossComponent Init");
            await ETTask.CompletedTask;
        }
    }
}
