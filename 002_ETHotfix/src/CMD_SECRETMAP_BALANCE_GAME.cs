/*
 * Handles message 6129, which settles a battle started by CMD_SECRETMAP_START_BATTLE. TriggerPos
 * and Layer must equal the values stored on player.Other at start. The node config and level are
 * then resolved again. Either the stored jump-battle data is reused, or the battle is verified
 * through BattleHelper.QueryBattleAuto. The client's isWin must agree with the verified result.
 * The battle is then removed. On a win, a Monster node is paid and closed. A Nest node grants that
 * layer's rewards, records the cleared layer, and closes only at the top layer.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public class CMD_SECRETMAP_BALANCE_GAME : RoleCommand
	{
		public override ushort GetMsgID() { return 6129; }

		public override async ETTask<DData> ProcessCommand(Player player, DData args)
		{
			bool isWin = args.QueryBoolean("isWin");
			int triggerPos = args.QueryInt("TriggerPos");
			int wantLayer = args.QueryInt("Layer");
			BattleType battleType = BattleType.SecretMap;
			if (triggerPos != player.Other.QueryInt("SecretMapBattleTriggerPos") 
			|| wantLayer != player.Other.QueryInt("SecretMapBattleLayer")) 
			{
				return player.CommonError(battleType, ErrType.Battle_NotMatch);
			}
			Vector2Int pos = SecretMapLvInfo.Int2Vec(triggerPos);
			SecretMapInfo mapInfo = player.Role.SecretMapInfo;
			DData chapterData = mapInfo.ChapterData;
			int map = chapterData.QueryInt("Map");
			SecretMapNodeEns node = player.Role.SecretMapNodeContainer.GetNode(mapInfo.Chapter, map, triggerPos);
			if (node != null && node.IsDone) 
			{
				return player.CommonError(battleType, ErrType.Data_Error);;
			}
			SecretMapLvInfo lvConfig = SecretMapHelper.Instance.GetMapInfo(mapInfo.Chapter, map);
			SecretMapNodeInfo nodeConfig = lvConfig.GetNode(pos);
			// A config on the node record wins over the map layout; a missing record or Config 0
			// falls back to the layout.
			int configId = node == null || node.Config == 0 ? nodeConfig.Config : node.Config;
			SecretMapConfig config = SecretMapConfigCategory.Instance.Get(configId);
			if (config == null) 
			{
				return player.CommonError(battleType, ErrType.Data_Error);;
			}
			DData response = new DData();
			int lv = 1;
			SecretMapEventType eventType = (SecretMapEventType)config.Type;
			if(eventType == SecretMapEventType.Monster) 
			{
				lv = config.LvID;
			}
			else 
			{
				if (config.LvCount < wantLayer) 
				{
					return player.CommonError(battleType, ErrType.Data_Error);;
				}
				lv = config.GetLayerLv(wantLayer);
			}
			bool isJump = args.QueryBoolean("isJump");
			// isJump reads the player's stored battle data. If none is stored, normal verification
			// runs instead.
			DData oldBattleDB = isJump ? player.GetBattleDb(battleType) : null;
			if (oldBattleDB == null) 
			{
				// fill tells the battle check which config, level, position and layer this battle
				// belongs to.
				args.SetData("fill", new DData("sid", configId, "lv", lv, "spos", triggerPos, "slayer", wantLayer));
				oldBattleDB = await BattleHelper.QueryBattleAuto(battleType, player, args, BattleCheckKind.Default);
				//检查出来异常
				if (oldBattleDB != null && !ErrType.IsSuccess(oldBattleDB)) 
				{
					return player.CommonError(battleType, oldBattleDB);
				}
			}
			// With no battle data, only a claimed loss is accepted. Otherwise the stored iswin
			// must equal the claim.
			if (oldBattleDB == null ? isWin : oldBattleDB.QueryBoolean("iswin") != isWin) 
			{
				return player.CommonError(battleType, ErrType.Battle_NotMatch);;
			}
			// The battle record is dropped before any reward, on a loss as well as a win.
			player.RemoveBattle(battleType);
			if (isWin) 
			{
				int chapter = mapInfo.Chapter;
				if(eventType == SecretMapEventType.Monster) 
				{
					//直接奖励
					SecretMapInfoSystem.RecRewards(mapInfo, chapter, config, (int)SecretMapRewardTime.WaitJump);
					SecretMapInfoSystem.StartNode(mapInfo, triggerPos, config, (int)SecretMapState.Done);
					//神兽处理
					int levelChapter = 55000;
					int level = config.LvID;
					if (config.LvType > 0) 
					{
						levelChapter = SingleComponent<LevelHelper>.Instance.GetLevelChapter(level, out level);
					}
					LevelConfig levelConfig = SingleComponent<LevelHelper>.Instance.GetLevel(levelChapter, level);
					// Each detail of the fought level whose unit race is AbyssTotems adds its Num
					// to the DestoryAbyssTotems global record.
					for(int i = 0; i < levelConfig.Detail.Length; i++) 
					{
						LevelDetailConfig detailConfig = SingleComponent<LevelHelper>.Instance.GetDetail(levelChapter, levelConfig.Detail[i]);
						if (detailConfig != null && UnitConfigCategory.Instance.GetUnitRace(detailConfig.UnitID) == UnitRace.AbyssTotems) 
						{
							player.AddGlobalAttrRecord(GlobalAttrRequire.DestoryAbyssTotems, detailConfig.Num);
						}
					}
				}
				else if (eventType == SecretMapEventType.Nest) 
				{
					//每层领取奖励都不一样
					if (config.LvRewards != null && config.LvRewards.Count > 0) 
					{
						DData lvRewards = config.LvRewards;
						// LvRewards maps a layer number, as a string, to a list of itemId and num
						// entries.
						List<DData> lvs = lvRewards.QueryDataList(wantLayer.ToString(), false);
						if (lvs != null && lvs.Count > 0) 
						{
							for (int i = 0; i < lvs.Count; i++) 
							{
								DData reward = lvs[i];
								int itemId = reward.QueryInt("itemId");
								int num = reward.QueryInt("num");
								player.GiveBonus(itemId, num, "秘境战斗");
							}
						}
					}
					else 
					{
						int[] rewards = config.GetLayerRewards(wantLayer);
						// Fallback flat array of item id and count pairs. For example,
						// [101,5,102,1] gives 5 of item 101 and 1 of item 102.
						for (int i = 0; i < rewards.Length; i += 2) 
						{
							int itemId = rewards[i];
							int num = rewards[i + 1];
							player.GiveBonus(itemId, num, "秘境战斗");
						}
					}

					// Ensures a node record exists, then fetches it again so the cleared layer can
					// be stored. START_BATTLE reads that stored layer to demand Layer + 1 next
					// time.
					SecretMapInfoSystem.AddNodeData(mapInfo, mapInfo.Chapter, map, triggerPos, true, -1);
					node = player.Role.SecretMapNodeContainer.GetNode(mapInfo.Chapter, map, triggerPos);
					node.Layer = wantLayer;
					//如果达到顶层，那么直接全给
					if (wantLayer >= config.LvCount) 
					{
						// Finish value is credited only when the top layer is cleared. For
						// example, with LvCount 3 it is credited after layer 3.
						SecretMapInfoSystem.AddFinishValue(mapInfo, chapter, config.FinishValue);
						SecretMapInfoSystem.StartNode(mapInfo, triggerPos, config, (int)SecretMapState.Done);
					}
				}
			}
			// A loss also returns the bonus export, but no reward is granted on that path here.
			response.Set("bonus", player.Role.ExportBonus());
			return response;
		}
	}
}
