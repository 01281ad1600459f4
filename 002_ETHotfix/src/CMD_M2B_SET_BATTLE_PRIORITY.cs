/*
 * Inner command that sets a battle priority from the integer type and priority arguments, then
 * replies success.
 */
using ETModel;

namespace ETHotfix
{
	public class CMD_M2B_SET_BATTLE_PRIORITY : AInnerCommand
	{
		public override ushort MsgID => 8003;

		public override async ETTask<DData> Handle(DData args)
		{
			SingleComponent<BattleServerComponent>.Instance.SetBattlePriority(args.QueryInt("type"), args.QueryInt("priority"));
			return ResponseUtil.Success;
		}

	}
}
