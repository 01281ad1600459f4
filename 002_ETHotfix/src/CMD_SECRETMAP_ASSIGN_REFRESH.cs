/*
 * Handles message 6125, which checks or speeds up a running assignment. With IsQuick set, diamonds
 * are spent to zero the end time. In either case, an entry whose EndTime has passed is marked
 * complete, its node moves to Complete, and ClearAssignList runs on it.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public class CMD_SECRETMAP_ASSIGN_REFRESH : RoleCommand
	{
		public override ushort GetMsgID() { return 6125; }

		public override async ETTask<DData> ProcessCommand(Player player, DData args)
		{
			long iid = args.QueryLong("IID");
			bool isQuick = args.QueryBoolean("IsQuick");
			SecretMapAssignEns ens = player.Role.SecretMapAssignContainer.Get(iid);
			if (ens == null || ens.IsComplete) 
			{
				// A missing or already complete entry is a plain success for a refresh, but a
				// Data_Error for a paid speed-up.
				return ReturnCheck(isQuick);
			}
			SecretMapConfig config = ConfigComponentHelper.Get<SecretMapConfig>(ETModel.Game.Scene.GetComponent<ConfigComponent>(), ens.Config);
			if (config == null) 
			{
				return ReturnCheck(isQuick);
			}
			
			int endTime = ens.EndTime;
			int now = DateMgr.Game.Now;
			//钻石加速
			if (isQuick) 
			{
				int dia = player.GetQuickCompleteDiamond(endTime, now);
				// A cost of 0 or less spends nothing and falls through to the time check.
				if (player.Profile.Diamond >= dia && dia > 0) 
				{
					player.UseDiamond(dia, "秘境战斗");
					// EndTime 0 ensures the check below completes the entry in this same request.
					ens.EndTime = 0;
				}
				else if (player.Profile.Diamond < dia && dia > 0)
				{
					return ResponseUtil.CommonError(ErrType.NotEnough_Item);
				}
			}
			if (ens.EndTime <= now) 
			{
				ens.IsComplete = true;
				SecretMapInfoSystem.RefreshNodeState(ens, (int)SecretMapState.Complete);
				SecretMapInfoSystem.ClearAssignList(ens);
			}
			return new DData();
		}

		private DData ReturnCheck(bool isQuick) 
		{
			if (isQuick) 
			{
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}
			return ResponseUtil.Success;
		}

	}
}
