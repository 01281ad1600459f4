using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the Login role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class LoginServerComponent : SingleComponent<LoginServerComponent>
    {
    }

    public static partial class LoginServerComponentSystem
    {
        public static async ETTask Init(this LoginServerComponent self)
        {
            Log.Info("LoginServerComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Load(this LoginServerComponent self, bool isInit)
        {
            Log.Info($"LoginServerComponent Load {isInit}");
        }

        public static async ETTask Unload(this LoginServerComponent self)
        {
            Log.Info("LoginServerComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
