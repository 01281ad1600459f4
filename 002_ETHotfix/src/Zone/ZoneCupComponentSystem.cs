using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class ZoneCupComponent : SingleComponent<ZoneCupComponent>
    {
    }

    public static partial class ZoneCupComponentSystem
    {
        public static async ETTask Init(this ZoneCupComponent self)
        {
            Log.Info("ZoneCupComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Ready(this ZoneCupComponent self)
        {
            Log.Info("ZoneCupComponent Ready");
        }
    }
}
