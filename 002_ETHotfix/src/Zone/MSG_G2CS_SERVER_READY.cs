using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// A game server is ready ({"dist"}, App_Ready): the zone sends it the legion cup's season
    /// (13702), as that server may have started after the zone's own sync.
    /// </summary>
    public class MSG_G2CS_SERVER_READY : AInnerMessage
    {
        public override ushort MsgID => 9001;

        protected override async ETTask Process(DData args)
        {
            int dist = args.QueryInt("dist");
            Log.Info($"dist {dist} ready");
            ZoneLegionCupComponent cup = SingleComponent<ZoneLegionCupComponent>.Instance;
            if (cup?.Data != null && cup.Timer != null)
                cup.SyncRemote(dist);
            await ETTask.CompletedTask;
        }
    }
}
