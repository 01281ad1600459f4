/*
 * Inner command that passes its raw arguments straight to the data center's name-query handler.
 */
using ETModel;

namespace ETHotfix
{
	public class CMD_G2D_QUERY_NAME : AInnerCommand
	{
		public override ushort MsgID => 6002;

		public override ETTask<DData> Handle(DData args)
		{
			return DataCenterServerSystem.CMD_G2D_QUERY_NAME(SingleComponent<DataCenterServerComponent>.Instance, args);
		}
	}
}
