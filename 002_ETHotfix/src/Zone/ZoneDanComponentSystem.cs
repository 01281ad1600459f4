using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class ZoneDanComponent : SingleComponent<ZoneDanComponent>
    {
    }

    public static partial class ZoneDanComponentSystem
    {
        public static async ETTask Init(this ZoneDanComponent self)
        {
            Log.Info("ZoneDanComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Ready(this ZoneDanComponent self)
        {
            Log.Info("ZoneDanComponent Ready");
        }

        public static async ETTask Unload(this ZoneDanComponent self)
        {
            Log.Info("ZoneDanComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
