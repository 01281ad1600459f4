using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the Game role; the start adds it to Game.Scene. Its Awake/Load hooks are in
    /// WildRoarComponent.cs; the system holds them and the steps App_* runs, each logged.
    /// </summary>
    public partial class WildRoarComponent : SingleComponent<WildRoarComponent>
    {
    }

    public static partial class WildRoarComponentSystem
    {
        public static void Awake(this WildRoarComponent self)
        {
            Log.Info("WildRoarComponent Awake");
        }

        public static void Load(this WildRoarComponent self)
        {
            Log.Info("WildRoarComponent Load");
        }

        public static async ETTask Init(this WildRoarComponent self)
        {
            Log.Info("WildRoarComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Ready(this WildRoarComponent self)
        {
            Log.Info("WildRoarComponent Ready");
        }

        public static async ETTask Unload(this WildRoarComponent self)
        {
            Log.Info("WildRoarComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
