using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GMTool (Manager) role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class WebAdminComponent : SingleComponent<WebAdminComponent>
    {
    }

    public static partial class WebAdminSystem
    {
        public static async ETTask Init(this WebAdminComponent self)
        {
            Log.Info("WebAdminComponent Init");
            await ETTask.CompletedTask;
        }

        public static async ETTask Unload(this WebAdminComponent self)
        {
            Log.Info("WebAdminComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
