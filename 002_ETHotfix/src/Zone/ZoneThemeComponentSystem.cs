using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class ZoneThemeComponent : SingleComponent<ZoneThemeComponent>
    {
    }

    public static partial class ZoneThemeComponentSystem
    {
        public static async ETTask Init(this ZoneThemeComponent self)
        {
            Log.Info("ZoneThemeComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Ready(this ZoneThemeComponent self)
        {
            Log.Info("ZoneThemeComponent Ready");
        }

        public static async ETTask Unload(this ZoneThemeComponent self)
        {
            Log.Info("ZoneThemeComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
