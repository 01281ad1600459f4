using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The play services seen from the Game role; the start adds it to Game.Scene.
    /// </summary>
    public partial class PlayServiceComponent : SingleComponent<PlayServiceComponent>
    {
    }

    /// <summary>
    /// The play services the GameArea (Region) role runs; the start adds it to Game.Scene.
    /// </summary>
    public partial class AreaPlayServiceComponent : SingleComponent<AreaPlayServiceComponent>
    {
    }

    /// <summary>
    /// One system for both components (App_Init: "the same system as the game role but on the
    /// area-specific component"); each step App_* and ReloadCluster run is logged.
    /// </summary>
    public static partial class PlayServiceSystem
    {
        public static async ETTask Init(this PlayServiceComponent self)
        {
            Log.Info("PlayServiceComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Load(this PlayServiceComponent self)
        {
            Log.Info("PlayServiceComponent Load");
        }

        public static async ETTask Init(this AreaPlayServiceComponent self)
        {
            Log.Info("AreaPlayServiceComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Ready(this AreaPlayServiceComponent self)
        {
            Log.Info("AreaPlayServiceComponent Ready");
        }

        public static void Load(this AreaPlayServiceComponent self)
        {
            Log.Info("AreaPlayServiceComponent Load");
        }

        public static async ETTask Unload(this AreaPlayServiceComponent self)
        {
            Log.Info("AreaPlayServiceComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
