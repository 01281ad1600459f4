using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the Game role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class NameComponent : SingleComponent<NameComponent>
    {
    }

    public static partial class NameComponentSystem
    {
        public static async ETTask Init(this NameComponent self)
        {
            Log.Info("NameComponent Init");
            await ETTask.CompletedTask;
        }

        public static async ETTask Unload(this NameComponent self)
        {
            Log.Info("NameComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
