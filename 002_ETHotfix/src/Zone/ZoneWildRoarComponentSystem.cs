using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class ZoneWildRoarComponent : SingleComponent<ZoneWildRoarComponent>
    {
    }

    public static partial class ZoneWildRoarComponentSystem
    {
        public static async ETTask Init(this ZoneWildRoarComponent self)
        {
            Log.Info("ZoneWildRoarComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Ready(this ZoneWildRoarComponent self)
        {
            Log.Info("ZoneWildRoarComponent Ready");
        }

        public static async ETTask Unload(this ZoneWildRoarComponent self)
        {
            Log.Info("ZoneWildRoarComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
