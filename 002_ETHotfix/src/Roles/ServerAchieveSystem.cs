using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the Game role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class ServerAchieveComponent : SingleComponent<ServerAchieveComponent>
    {
    }

    public static partial class ServerAchieveSystem
    {
        public static async ETTask Init(this ServerAchieveComponent self)
        {
            Log.Info("ServerAchieveComponent Init");
            await ETTask.CompletedTask;
        }

        public static async ETTask Unload(this ServerAchieveComponent self)
        {
            Log.Info("ServerAchieveComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
