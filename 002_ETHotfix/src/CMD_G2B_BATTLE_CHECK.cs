/*
 * Inner command that admits a battle-check request only when a battle process exists, is not
 * already checking and the server state is normal, then routes it by checkKind to the battle
 * server queue.
 */
using ETModel;

namespace ETHotfix
{
	public class CMD_G2B_BATTLE_CHECK : AInnerCommand
	{
		public override ushort MsgID => 8001;

		public override async ETTask<DData> Handle(DData args)
		{
			if(SingleEntity<BattleMgr>.Instance?.BattleProcess is null
				|| SingleEntity<BattleMgr>.Instance.BattleProcess.IsCheckBattle())
			{
				return ResponseUtil.CommonError("Battle_Maintain");
			}
			if(!SingleComponent<ServerStateComponent>.Instance.IsNormal)
			{
				return ResponseUtil.CommonError("Server_Maintain");
			}
			var code = (BattleCheckKind)args.QueryInt("checkKind");
			DData response = null;
			switch(code)
			{
				// Lazy replies success at once, without waiting for the queued check.
				case BattleCheckKind.Lazy:
					SingleComponent<BattleServerComponent>.Instance.Enqueue(args);
					response = ResponseUtil.Success;
					break;
				case BattleCheckKind.Direct:
				case BattleCheckKind.Battle:
					response = await SingleComponent<BattleServerComponent>.Instance.EnqueueTask(args);
					break;
			}
			// Null when checkKind matches no listed case or the awaited reply is null.
			if(response == null)
			{
				return ResponseUtil.CommonError("Battle_Error");
			}
			else
			{
				return response;
			}
		}

	}
}
