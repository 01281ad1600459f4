using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Message 7005: the charge server tells the game server that a bill is charged.
	/// </summary>
	public class CMD_C2G_NOTIFY_CHARGED : AInnerCommand
	{
		public override ushort MsgID => IMSGID.CMD_C2G_NOTIFY_CHARGED;

		public override ETTask<DData> Handle(DData args)
		{
			return ChargeComponentSystem.NotifyCharged(SingleComponent<ChargeComponent>.Instance, args);
		}
	}
}
