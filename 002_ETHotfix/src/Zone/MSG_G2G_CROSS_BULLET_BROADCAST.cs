using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The zone's bullet chat push (CrossServerComponentSystem.BroadcastBullet): sent to every
    /// connected player of this game server under its message id.
    /// </summary>
    public class MSG_G2G_CROSS_BULLET_BROADCAST : AInnerMessage
    {
        public override ushort MsgID => 7031;

        protected override async ETTask Process(DData args)
        {
            SingleComponent<PlayerComponent>.Instance.Broadcast((ushort)args.QueryInt("id"), args.QueryData("data") ?? new DData());
            await ETTask.CompletedTask;
        }
    }
}
