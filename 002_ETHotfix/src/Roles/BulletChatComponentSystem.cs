using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the Game role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class BulletChatComponent : SingleComponent<BulletChatComponent>
    {
    }

    public static partial class BulletChatComponentSystem
    {
        public static async ETTask Init(this BulletChatComponent self)
        {
            Log.Info("BulletChatComponent Init");
            await ETTask.CompletedTask;
        }

        public static async ETTask Unload(this BulletChatComponent self)
        {
            Log.Info("BulletChatComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
