/*
 * Inner command that passes its raw arguments straight to the charge server's rebate-application
 * handler.
 */
using ETModel;

namespace ETHotfix
{
	public class CMD_G2C_APPLY_REBATE : AInnerCommand
	{
		public override ushort MsgID => 5005;

		public override ETTask<DData> Handle(DData args)
		{
			return ChargeServerComponentSystem.CMD_G2C_APPLY_REBATE(SingleComponent<ChargeServerComponent>.Instance, args);
		}
	}
}
