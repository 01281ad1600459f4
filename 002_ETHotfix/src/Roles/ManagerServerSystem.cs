using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A component of the GMTool (Manager) role; the start adds it to Game.Scene. Its system holds the
    /// steps App_* runs for it, each logged.
    /// </summary>
    public partial class ManagerServerComponent : SingleComponent<ManagerServerComponent>
    {
    }

    public static partial class ManagerServerSystem
    {
        public static async ETTask Init(this ManagerServerComponent self)
        {
            Log.Info("ManagerServerComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Load(this ManagerServerComponent self)
        {
            Log.Info("ManagerServerComponent Load");
        }

        /// <summary>
        /// What the manager answers to the command, asked again once a second until it answers
        /// with success (as WordFilterSystem.SyncRemote asks for 1009).
        /// </summary>
        public static async ETTask<DData> LoadRemote(ushort msgId)
        {
            while (true)
            {
                DData result = await InnerCommand.Send(AppType.Manager, msgId, DData.Empty);
                if (ErrType.IsSuccess(result))
                    return result;
                Log.EventRed($"同步{msgId}指令失败，重试中。。。");
                await TimerComponent.Instance.WaitAsync(1000);
            }
        }

        public static async ETTask Unload(this ManagerServerComponent self)
        {
            Log.Info("ManagerServerComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
