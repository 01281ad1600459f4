using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the Game role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class ChatComponent : SingleComponent<ChatComponent>
    {
    }

    public static partial class ChatComponentSystem
    {
        public static async ETTask Init(this ChatComponent self)
        {
            Log.Info("ChatComponent Init");
            await ETTask.CompletedTask;
        }

        public static async ETTask Unload(this ChatComponent self)
        {
            Log.Info("ChatComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
