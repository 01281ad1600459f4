using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameLogic role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class MessageTrackerComponent : SingleComponent<MessageTrackerComponent>
    {
    }

    public static partial class MessageTrackerSystem
    {
        public static async ETTask Init(this MessageTrackerComponent self)
        {
            Log.Info("MessageTrackerComponent Init");
            await ETTask.CompletedTask;
        }

        public static async ETTask Unload(this MessageTrackerComponent self)
        {
            Log.Info("MessageTrackerComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
