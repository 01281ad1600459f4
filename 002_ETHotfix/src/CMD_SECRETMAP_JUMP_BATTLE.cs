/*
 * Handles message 6140, which resolves a secret-map battle instantly for a role that has jump
 * unlocked. Position, layer and seed must match the battle registered by
 * CMD_SECRETMAP_START_BATTLE. The node config and level are then resolved the same way the settle
 * command does it. The work is handed to BattleHelper.StartJumpBattle.
 * CMD_SECRETMAP_BALANCE_GAME's isJump path later reads the player's stored battle data.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public class CMD_SECRETMAP_JUMP_BATTLE : RoleCommand
	{
		public override ushort GetMsgID() { return 6140; }

		/// <summary>
		/// Receives a Role rather than a Player, and reaches the player through role.Player.
		/// </summary>
		public override async ETTask<DData> ProcessCommand(Role role, DData args)
		{
			if (!role.SecretMapInfo.IsUnlockJump()) 
			{
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}
			Player player = role.Player;
			int triggerPos = args.QueryInt("TriggerPos");
			int wantLayer = args.QueryInt("Layer");
			if (triggerPos != player.Other.QueryInt("SecretMapBattleTriggerPos") 
				|| wantLayer != player.Other.QueryInt("SecretMapBattleLayer")) 
			{
				return ResponseUtil.CommonError(ErrType.Battle_NotMatch);
			}
			long seed = args.QueryLong("seed");
			BattleType battleType = BattleType.SecretMap;
			// The seed must equal the one issued at battle start, which ties this jump to that
			// exact battle.
			if (seed != player.GetBattleSeed(battleType)) 
			{
				return ResponseUtil.CommonError(ErrType.Battle_NotMatch);
			}

			Vector2Int pos = SecretMapLvInfo.Int2Vec(triggerPos);
			SecretMapInfo mapInfo = player.Role.SecretMapInfo;
			DData chapterData = mapInfo.ChapterData;
			int map = chapterData.QueryInt("Map");
			SecretMapNodeEns node = player.Role.SecretMapNodeContainer.GetNode(mapInfo.Chapter, map, triggerPos);
			if (node != null && node.IsDone) 
			{
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}
			SecretMapLvInfo lvConfig = SecretMapHelper.Instance.GetMapInfo(mapInfo.Chapter, map);
			SecretMapNodeInfo nodeConfig = lvConfig.GetNode(pos);
			// Node-record config wins over the layout, with the same fallback as the other
			// commands.
			int configId = node == null || node.Config == 0 ? nodeConfig.Config : node.Config;
			SecretMapConfig config = SecretMapConfigCategory.Instance.Get(configId);
			if (config == null) 
			{
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}
			int lv = 1;
			SecretMapEventType eventType = (SecretMapEventType)config.Type;
			if(eventType == SecretMapEventType.Monster) 
			{
				lv = config.LvID;
			}
			else 
			{
				// Only non-Monster configs have the layer bounded by LvCount; a Monster config
				// uses LvID whatever Layer was sent.
				if (config.LvCount < wantLayer) 
				{
					return ResponseUtil.CommonError(ErrType.Data_Error);
				}
				lv = config.GetLayerLv(wantLayer);
			}
			args.SetData("fill", new DData("sid", configId, "lv", lv, "spos", triggerPos, "slayer", wantLayer));
			DData response = new DData();
			var jumpRes = await BattleHelper.StartJumpBattle(battleType, role.Player, args, response);
			// A non-null result from StartJumpBattle is returned as is. Otherwise response carries
			// what the helper filled in.
			if (jumpRes != null) return jumpRes;
			return response;
		}
	}
}
