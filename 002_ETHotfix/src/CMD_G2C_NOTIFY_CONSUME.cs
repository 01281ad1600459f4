/*
 * Inner command that passes its raw arguments straight to the charge server's consume-notification
 * handler.
 */
using ETModel;

namespace ETHotfix
{
	public class CMD_G2C_NOTIFY_CONSUME : AInnerCommand
	{
		public override ushort MsgID => 5006;

		public override ETTask<DData> Handle(DData args)
		{
			return ChargeServerComponentSystem.CMD_G2C_NOTIFY_CONSUME(SingleComponent<ChargeServerComponent>.Instance, args);
		}
	}
}
