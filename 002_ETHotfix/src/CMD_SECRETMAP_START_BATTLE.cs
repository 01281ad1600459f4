/*
 * Handles message 6128, which starts a battle at a Monster or Nest node next to the player. After
 * the done, adjacency, config and prerequisite checks, a Nest battle must target exactly the next
 * uncleared layer. The position and layer are stored on player.Other, and a new seed is registered
 * with AddBattle. The jump and settle commands later require these same values.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public class CMD_SECRETMAP_START_BATTLE : RoleCommand
	{
		public override ushort GetMsgID() { return 6128; }

		public override async ETTask<DData> ProcessCommand(Player player, DData args)
		{
			DData response = new DData();
			int triggerPos = args.QueryInt("TriggerPos");
			Vector2Int pos = SecretMapLvInfo.Int2Vec(triggerPos);
			SecretMapInfo mapInfo = player.Role.SecretMapInfo;
			DData chapterData = mapInfo.ChapterData;
			int map = chapterData.QueryInt("Map");
			SecretMapNodeEns node = player.Role.SecretMapNodeContainer.GetNode(mapInfo.Chapter, map, triggerPos);
			if (node != null && node.IsDone) 
			{
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}

			//检验位置是否匹配
			AStarPathComponent pathComponent = SecretMapHelper.Instance.GetPathComponent(mapInfo.Chapter, map);
			if (pathComponent == null || pathComponent.IsDisposed) 
			{
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}

			bool check = pathComponent.CheckIsNear(mapInfo.Coordinate, pos);
			if (!check) 
			{
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}

			SecretMapLvInfo lvConfig = SecretMapHelper.Instance.GetMapInfo(mapInfo.Chapter, map);
			SecretMapNodeInfo nodeConfig = lvConfig.GetNode(pos);
			int configId = node == null || node.Config == 0 ? nodeConfig.Config : node.Config;

			SecretMapConfig config = SecretMapConfigCategory.Instance.Get(configId);
			if (config == null) 
			{
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}
			//前置点不满足
			if (!config.CheckPrePoint(player, mapInfo.Chapter, map)) 
			{
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}

			int wantLayer = args.QueryInt("Layer");
			SecretMapEventType eventType = (SecretMapEventType)config.Type;
			if (eventType == SecretMapEventType.Nest) 
			{
				// Without a node record the layer is 0, so the first Nest battle must request
				// layer 1. With layer 2 stored, only 3 is allowed, and only if LvCount is at least
				// 3.
				int curLayer = node == null ? 0 : node.Layer;
				//下一层已经超过了层数或者下一层不对
				if (wantLayer != curLayer + 1 || wantLayer > config.LvCount) 
				{
					return ResponseUtil.CommonError(ErrType.Data_Error);
				}
			}
			else if (eventType != SecretMapEventType.Monster) 
			{
				// No other event type can start a battle. Monster battles skip the layer rule and
				// store whatever Layer was sent.
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}

#region 开始战斗
			// Starting again overwrites these values, so jump and settle requests are checked
			// against the most recently started battle.
			player.Other.SetInt("SecretMapBattleTriggerPos", triggerPos);
			player.Other.SetInt("SecretMapBattleLayer", wantLayer);
			{
				// The seed goes back to the client, and the jump request must return it unchanged.
				long seed = IdGenerater.GenerateId();
				player.AddBattle(BattleType.SecretMap, seed, TeamType.SecretMap, true);
				response.SetLong("seed", seed);
			}
			return response;
#endregion
		}
	}
}
