using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class ZoneDestinyArenaCupComponent : SingleComponent<ZoneDestinyArenaCupComponent>
    {
    }

    public static partial class ZoneDestinyArenaCupComponentSystem
    {
        public static async ETTask Init(this ZoneDestinyArenaCupComponent self)
        {
            Log.Info("ZoneDestinyArenaCupComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Ready(this ZoneDestinyArenaCupComponent self)
        {
            Log.Info("ZoneDestinyArenaCupComponent Ready");
        }

        public static async ETTask Unload(this ZoneDestinyArenaCupComponent self)
        {
            Log.Info("ZoneDestinyArenaCupComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
