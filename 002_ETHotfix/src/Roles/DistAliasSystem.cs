using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 区服别名: the manager's aliases (Datas) and the copy the Game and Dist roles pull from it at
    /// ready (1010). The start adds it to Game.Scene for those roles.
    /// </summary>
    public partial class DistAliasComponent : SingleComponent<DistAliasComponent>
    {
        public DData Datas = new DData();
    }

    public static partial class DistAliasSystem
    {
        public static async ETTask Init(this DistAliasComponent self)
        {
            Log.Info("DistAliasComponent Init");
            await ETTask.CompletedTask;
        }

        public static async ETTask SyncRemote(this DistAliasComponent self)
        {
            Log.Event("开始同步CMD_A2M_LOAD_DIST_ALIAS指令");
            self.Datas = await ManagerServerSystem.LoadRemote(1010);
            Log.Event("完成同步CMD_A2M_LOAD_DIST_ALIAS指令");
        }

        public static ETTask<DData> CMD_A2M_LOAD_DIST_ALIAS(this DistAliasComponent self, DData args)
        {
            return ETTask<DData>.FromResult(self.Datas.Clone());
        }
    }
}
