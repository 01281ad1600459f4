/*
 * Inner command that passes the integer second argument to the battle server's priority aging
 * setting, then replies success.
 */
using ETModel;

namespace ETHotfix
{
	public class CMD_M2B_SET_BATTLE_PRIORITY_AGING : AInnerCommand
	{
		public override ushort MsgID => 8004;

		public override async ETTask<DData> Handle(DData args)
		{
			SingleComponent<BattleServerComponent>.Instance.SetBattlePriorityAging(args.QueryInt("second"));
			return ResponseUtil.Success;
		}

	}
}
