using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the Game role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class LegionWarComponent : SingleComponent<LegionWarComponent>
    {
    }

    public static partial class LegionWarComponentSystem
    {
        public static async ETTask Init(this LegionWarComponent self)
        {
            Log.Info("LegionWarComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Ready(this LegionWarComponent self)
        {
            Log.Info("LegionWarComponent Ready");
        }

        public static void Load(this LegionWarComponent self)
        {
            Log.Info("LegionWarComponent Load");
        }

        public static async ETTask Unload(this LegionWarComponent self)
        {
            Log.Info("LegionWarComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
