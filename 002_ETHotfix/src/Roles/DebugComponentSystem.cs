using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The debug (GM) component every role holds; the start adds it to Game.Scene. App_Init runs
    /// its Init first and App_Unload its Unload last.
    /// </summary>
    public partial class DebugComponent : SingleComponent<DebugComponent>
    {
    }

    public static partial class DebugComponentSystem
    {
        public static async ETTask Init(this DebugComponent self)
        {
            Log.Info($"DebugComponent Init {App.AppType}");
            await ETTask.CompletedTask;
        }

        public static async ETTask Unload(this DebugComponent self)
        {
            Log.Info($"DebugComponent Unload {App.AppType}");
            await ETTask.CompletedTask;
        }
    }
}
