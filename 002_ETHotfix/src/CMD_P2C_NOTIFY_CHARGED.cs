/*
 * Inner command that passes its raw arguments straight to the charge server's charged-notification
 * handler.
 */
using ETModel;

namespace ETHotfix
{
	public class CMD_P2C_NOTIFY_CHARGED : AInnerCommand
	{
		public override ushort MsgID => 5003;

		public override ETTask<DData> Handle(DData args)
		{
			return ChargeServerComponentSystem.CMD_P2C_NOTIFY_CHARGED(SingleComponent<ChargeServerComponent>.Instance, args);
		}
	}
}
