using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A zone is ready ({"id": its AppId}, App_Ready): the game server sends it its open time
    /// again, as the zone may have started after this server's own ready step sent it.
    /// </summary>
    public class MSG_CS2G_SERVER_READY : AInnerMessage
    {
        public override ushort MsgID => 7012;

        protected override async ETTask Process(DData args)
        {
            Log.Info($"zone {args.QueryInt("id")} ready");
            ServerStateComponentSystem.SyncOpenTime(SingleComponent<ServerStateComponent>.Instance);
            await ETTask.CompletedTask;
        }
    }
}
