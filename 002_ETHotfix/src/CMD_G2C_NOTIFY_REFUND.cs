/*
 * Inner command that passes its raw arguments straight to the charge server's refund-notification
 * handler.
 */
using ETModel;

namespace ETHotfix
{
	public class CMD_G2C_NOTIFY_REFUND : AInnerCommand
	{
		public override ushort MsgID => 5007;

		public override ETTask<DData> Handle(DData args)
		{
			return ChargeServerComponentSystem.CMD_G2C_NOTIFY_REFUND(SingleComponent<ChargeServerComponent>.Instance, args);
		}
	}
}
