/*
 * Inner command that passes its raw arguments straight to the gift code component's channel-code
 * exchange handler.
 */
using ETModel;

namespace ETHotfix
{
	public class CMD_G2D_EXCHANGE_CHANNELCODE : AInnerCommand
	{
		public override ushort MsgID => 6004;

		public override ETTask<DData> Handle(DData args)
		{
			return GiftCodeComponentSystem.CMD_G2D_EXCHANGE_CHANNELCODE(SingleComponent<GiftCodeComponent>.Instance, args);
		}
	}
}
