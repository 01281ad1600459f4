using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 白名单: the manager's lists (Datas) and the copy the Login and Dist roles pull from it at
    /// ready (1008). The start adds it to Game.Scene for those roles; its Awake/Load hooks are in
    /// WhiteListComponent.cs.
    /// </summary>
    public partial class WhiteListComponent : SingleComponent<WhiteListComponent>
    {
        public DData Datas = new DData();
    }

    public static partial class WhiteListSystem
    {
        public static void Awake(this WhiteListComponent self)
        {
            Log.Info("WhiteListComponent Awake");
        }

        public static void Load(this WhiteListComponent self)
        {
            Log.Info("WhiteListComponent Load");
        }

        public static async ETTask Init(this WhiteListComponent self)
        {
            Log.Info("WhiteListComponent Init");
            await ETTask.CompletedTask;
        }

        public static async ETTask SyncRemote(this WhiteListComponent self)
        {
            Log.Event("开始同步CMD_A2M_LOAD_WHITELIST指令");
            self.Datas = await ManagerServerSystem.LoadRemote(1008);
            Log.Event("完成同步CMD_A2M_LOAD_WHITELIST指令");
        }

        public static ETTask<DData> CMD_A2M_LOAD_WHITELIST(this WhiteListComponent self, DData args)
        {
            return ETTask<DData>.FromResult(self.Datas.Clone());
        }

        public static async ETTask Unload(this WhiteListComponent self)
        {
            Log.Info("WhiteListComponent Unload");
            await ETTask.CompletedTask;
        }
    }
}
