using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the Game role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class LadderComponent : SingleComponent<LadderComponent>
    {
    }

    public static partial class LadderComponentSystem
    {
        public static async ETTask Init(this LadderComponent self)
        {
            Log.Info("LadderComponent Init");
            await ETTask.CompletedTask;
        }

        public static async ETTask Unload(this LadderComponent self)
        {
            Log.Info("LadderComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
