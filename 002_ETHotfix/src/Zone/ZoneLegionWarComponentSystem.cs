using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class ZoneLegionWarComponent : SingleComponent<ZoneLegionWarComponent>
    {
    }

    public static partial class ZoneLegionWarComponentSystem
    {
        public static async ETTask Init(this ZoneLegionWarComponent self)
        {
            Log.Info("ZoneLegionWarComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Ready(this ZoneLegionWarComponent self)
        {
            Log.Info("ZoneLegionWarComponent Ready");
        }

        public static async ETTask Unload(this ZoneLegionWarComponent self)
        {
            Log.Info("ZoneLegionWarComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
