/*
 * Inner command that passes its raw arguments straight to the charge server's bill-query handler.
 */
using ETModel;

namespace ETHotfix
{
	public class CMD_G2C_QUERY_BILL : AInnerCommand
	{
		public override ushort MsgID => 5002;

		public override ETTask<DData> Handle(DData args)
		{
			return ChargeServerComponentSystem.CMD_G2C_QUERY_BILL(SingleComponent<ChargeServerComponent>.Instance, args);
		}
	}
}
