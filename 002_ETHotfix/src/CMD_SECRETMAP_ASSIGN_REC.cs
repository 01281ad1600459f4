/*
 * Handles message 6126, which collects finished assignments. The named entry must be complete or
 * past its EndTime. Then either that entry alone or every assignment of its chapter is gathered.
 * Each one that is due is finalized, paid with WaitDone rewards, has its node set Done, and is
 * removed from the container.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	public class CMD_SECRETMAP_ASSIGN_REC : RoleCommand
	{
		public override ushort GetMsgID() { return 6126; }

		public override async ETTask<DData> ProcessCommand(Player player, DData args)
		{
			long iid = args.QueryLong("IID");
			SecretMapInfo mapInfo = player.Role.SecretMapInfo;
			SecretMapAssignEns ens = player.Role.SecretMapAssignContainer.Get(iid);
			if (ens == null) 
			{
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}
			// The named IID must be collectable even when isAll asks for the whole chapter.
			int now = DateMgr.Game.Now;
			//还没有完成，时间没到，非法
			if (!ens.IsComplete && now < ens.EndTime)
			{
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}
			List<long> assigns;
			if (!args.QueryBoolean("isAll")) 
			{
				assigns = new List<long>();
				assigns.Add(iid);
			}
			else 
			{
				assigns = player.Role.SecretMapAssignContainer.GetAssignsByChapter(ens.Chapter);
			}

			List<SecretMapAssignEns> ensList = new List<SecretMapAssignEns>();
			List<SecretMapConfig> configList = new List<SecretMapConfig>();

			// The first pass only gathers and validates, so a missing config aborts before any
			// reward is granted. Entries not yet due are skipped without error.
			for (int i = 0; i < assigns.Count; i++) 
			{
				SecretMapAssignEns assign = player.Role.SecretMapAssignContainer.Get(assigns[i]);
				if (assign == null) 
				{
					continue;
				}
				if (!assign.IsComplete && now < assign.EndTime) 
				{
					continue;
				}
				SecretMapConfig config = ConfigComponentHelper.Get<SecretMapConfig>(ETModel.Game.Scene.GetComponent<ConfigComponent>(), assign.Config);
				if (config == null) 
				{
					return ResponseUtil.CommonError(ErrType.Data_Error);
				}
				ensList.Add(assign);
				configList.Add(config);
			}

			for (int i = 0; i < ensList.Count; i++) 
			{
				SecretMapAssignEns assign = ensList[i];
				// An entry that ran out by time without a refresh is completed here first. It
				// passes through Complete and ClearAssignList, the same steps
				// CMD_SECRETMAP_ASSIGN_REFRESH applies.
				if (!assign.IsComplete)
				{
					assign.IsComplete = true;
					SecretMapInfoSystem.RefreshNodeState(assign, (int)SecretMapState.Complete);
					SecretMapInfoSystem.ClearAssignList(assign);
				}
				//发奖
				SecretMapInfoSystem.RecRewards(mapInfo, assign.Chapter, configList[i], (int)SecretMapRewardTime.WaitDone);
				//更改节点状态
				SecretMapInfoSystem.RefreshNodeState(assign, (int)SecretMapState.Done);
				// Removing the entry by Index means a later collect cannot find it again.
				player.Role.SecretMapAssignContainer.Remove(assign.Index);
			}

			return ResponseUtil.Success;
		}
	}
}
