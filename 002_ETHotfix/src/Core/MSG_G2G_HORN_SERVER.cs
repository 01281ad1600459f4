using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Message 7021: a server horn another game server sent (Api.Horn.SendZone) goes to the players
    /// of this server.
    /// </summary>
    public class MSG_G2G_HORN_SERVER : AInnerCommand
    {
        public override ushort MsgID => IMSGID.MSG_G2G_HORN_SERVER;

        public override ETTask<DData> Handle(DData args)
        {
            Api.Horn.Broadcast(args);
            return ETTask<DData>.FromResult(ResponseUtil.Success);
        }
    }
}
