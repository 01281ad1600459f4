/*
 * Handles message 6130, which collects a Patrol or Resource node on the current secret map. It
 * resolves the node's config and requires one of those two event types plus passing prerequisite
 * points. It then checks position, grants Direct rewards, and marks the node Done.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public class CMD_SECRETMAP_RES_REC : RoleCommand
	{
		public override ushort GetMsgID() { return 6130; }

		public override async ETTask<DData> ProcessCommand(Player player, DData args)
		{
			int triggerPos = args.QueryInt("TriggerPos");
			Vector2Int pos = SecretMapLvInfo.Int2Vec(triggerPos);
			SecretMapInfo mapInfo = player.Role.SecretMapInfo;
			DData chapterData = mapInfo.ChapterData;
			int map = chapterData.QueryInt("Map");
			// A node record that is already Done cannot be collected again. No record at all means
			// the node is untouched.
			SecretMapNodeEns node = player.Role.SecretMapNodeContainer.GetNode(mapInfo.Chapter, map, triggerPos);
			if (node != null && node.IsDone) 
			{
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}

			SecretMapLvInfo lvConfig = SecretMapHelper.Instance.GetMapInfo(mapInfo.Chapter, map);
			SecretMapNodeInfo nodeConfig = lvConfig.GetNode(pos);
			// The node-record config wins over the layout; a missing record or Config 0 falls back
			// to the layout entry at pos.
			int configId = node == null || node.Config == 0 ? nodeConfig.Config : node.Config;
			SecretMapConfig config = ConfigComponentHelper.Get<SecretMapConfig>(ETModel.Game.Scene.GetComponent<ConfigComponent>(), configId);
			//检验数据，对应枚举不一样
			if (config == null || (config.Type != (int)SecretMapEventType.Patrol && config.Type != (int)SecretMapEventType.Resource)) 
			{
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}
			//前置点不满足
			if (!config.CheckPrePoint(player, mapInfo.Chapter, map)) 
			{
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}
			//检验位置是否匹配
			AStarPathComponent pathComponent = SecretMapHelper.Instance.GetPathComponent(mapInfo.Chapter, map);
			if (pathComponent == null || pathComponent.IsDisposed) 
			{
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}
			//非自动寻路事件需要检查当前位置
			if (config.Type != (int)SecretMapEventType.Resource || mapInfo.Coordinate != pos) 
			{
				// Adjacency is skipped only for a Resource node the player is already standing on.
				// Patrol nodes, and Resource nodes anywhere else, must be near the player's
				// coordinate.
				bool check = pathComponent.CheckIsNear(mapInfo.Coordinate, pos);
				if (!check) 
				{
					return ResponseUtil.CommonError(ErrType.Data_Error);
				}
			}

			//发奖
			SecretMapInfoSystem.RecRewards(player.Role.SecretMapInfo, player.Role.SecretMapInfo.Chapter, config, (int)SecretMapRewardTime.Direct);
			//更改节点状态
			SecretMapInfoSystem.StartNode(mapInfo, triggerPos, config, (int)SecretMapState.Done);
			return ResponseUtil.Success;
		}
	}
}
