/*
 * Inner command that ignores its arguments and always replies with the shared success response.
 */
using ETModel;

namespace ETHotfix
{
	public class CMD_G2B_BATTLE_TEST : AInnerCommand
	{
		public override ushort MsgID => 8002;

		public override async ETTask<DData> Handle(DData args)
		{
			return ResponseUtil.Success;
		}

	}
}
