using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the Game role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class RedPacketComponent : SingleComponent<RedPacketComponent>
    {
    }

    public static partial class RedPacketComponentSystem
    {
        public static async ETTask Init(this RedPacketComponent self)
        {
            Log.Info("RedPacketComponent Init");
            await ETTask.CompletedTask;
        }

        public static async ETTask Unload(this RedPacketComponent self)
        {
            Log.Info("RedPacketComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
