/*
 * Inner command that passes its raw arguments straight to the charge server's repay-notification
 * handler.
 */
using ETModel;

namespace ETHotfix
{
	public class CMD_G2C_NOTIFY_REPAY : AInnerCommand
	{
		public override ushort MsgID => 5008;

		public override ETTask<DData> Handle(DData args)
		{
			return ChargeServerComponentSystem.CMD_G2C_NOTIFY_REPAY(SingleComponent<ChargeServerComponent>.Instance, args);
		}
	}
}
