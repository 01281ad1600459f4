using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameZone role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class ZoneDiceMapMatchComponent : SingleComponent<ZoneDiceMapMatchComponent>
    {
    }

    public static partial class ZoneDiceMapMatchComponentSystem
    {
        public static async ETTask Init(this ZoneDiceMapMatchComponent self)
        {
            Log.Info("ZoneDiceMapMatchComponent Init");
            await ETTask.CompletedTask;
        }

        public static async ETTask Unload(this ZoneDiceMapMatchComponent self)
        {
            Log.Info("ZoneDiceMapMatchComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
