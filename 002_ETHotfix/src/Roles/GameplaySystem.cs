using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GameLogic role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class GameplayComponent : SingleComponent<GameplayComponent>
    {
    }

    public static partial class GameplaySystem
    {
        public static async ETTask Init(this GameplayComponent self)
        {
            Log.Info("GameplayComponent Init");
            await ETTask.CompletedTask;
        }

        public static async ETTask Unload(this GameplayComponent self)
        {
            Log.Info("GameplayComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
