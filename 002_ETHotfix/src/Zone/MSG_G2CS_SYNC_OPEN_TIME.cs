using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 同步开服时间给t服: a game server's open time ({"dist", "time"}), kept in the zone's world
    /// profile.
    /// </summary>
    public class MSG_G2CS_SYNC_OPEN_TIME : AInnerMessage
    {
        public override ushort MsgID => 9027;

        protected override ETTask Process(DData args)
        {
            return SingleComponent<ZoneWorldComponent>.Instance.SyncOpenTime(args.QueryInt("dist"), args.QueryLong("time"));
        }
    }
}
