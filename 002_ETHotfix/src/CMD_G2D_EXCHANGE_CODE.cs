/*
 * Inner command that passes its raw arguments straight to the gift code component's code exchange
 * handler.
 */
using ETModel;

namespace ETHotfix
{
	public class CMD_G2D_EXCHANGE_CODE : AInnerCommand
	{
		public override ushort MsgID => 6003;

		public override ETTask<DData> Handle(DData args)
		{
			return GiftCodeComponentSystem.CMD_G2D_EXCHANGE_CODE(SingleComponent<GiftCodeComponent>.Instance, args);
		}
	}
}
