/*
 * Handles message 6124, which assigns artifacts, units, materials or a resource timer to an
 * assignment node on the current secret map. ProcessCommand checks several things in turn: the
 * node at TriggerPos is not done, it is adjacent to the player's coordinate on the map path grid,
 * it resolves to an AssignAcceptQuest config, and its prerequisite points pass. It then routes on
 * the config's SubType. Mat always pays out at once. The other handlers pay out at once when the
 * config has no wait time. Otherwise they create an assignment entry keyed by the node IID with
 * start and end seconds, and set the node to Doing.
 */
using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public class CMD_SECRETMAP_ASSIGN : RoleCommand
	{
		public override ushort GetMsgID() { return 6124; }

		public override async ETTask<DData> ProcessCommand(Player player, DData args)
		{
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
			// A config stored on the node record wins over the map layout. A missing record, or a
			// record with Config 0, falls back to the layout entry at pos.
			int configId = node == null || node.Config == 0 ? nodeConfig.Config : node.Config;
			SecretMapConfig config = ConfigComponentHelper.Get<SecretMapConfig>(ETModel.Game.Scene.GetComponent<ConfigComponent>(), configId);
			//检验数据，对应枚举不一样
			if (config == null || config.Type != (int)SecretMapEventType.AssignAcceptQuest) 
			{
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}
			//前置点不满足
			if (!config.CheckPrePoint(player, mapInfo.Chapter, map)) 
			{
				return ResponseUtil.CommonError(ErrType.Data_Error);
			}

			SecretMapAssignType type = (SecretMapAssignType)config.SubType;
			switch (type)
			{
				case SecretMapAssignType.Artifact:
					return OnCollection(player, args, config);
				case SecretMapAssignType.Unit:
					return OnUnit(player, args, config);
				case SecretMapAssignType.Mat:
					return OnMat(player, args, config);
				case SecretMapAssignType.Res:
					return OnRes(player, args, config);
				default:
					// An unknown SubType returns an empty DData and changes nothing.
					return new DData();
			}
		}

		/// <summary>
		/// Reads TriggerPos from args again, so every handler updates the same node that
		/// ProcessCommand validated.
		/// </summary>
		private void StartNode(Player player, DData args, SecretMapConfig config, int state)
		{
			int triggerPos = args.QueryInt("TriggerPos");
			SecretMapInfo mapInfo = player.Role.SecretMapInfo;
			SecretMapInfoSystem.StartNode(mapInfo, triggerPos, config, state);
		}

		private DData OnCollection(Player player, DData args, SecretMapConfig config)
		{
			string tag = "Artifact";
			long[] iids = args.QueryLongArray("List");
			if (iids == null || iids.Length == 0) 
			{
				return ResponseUtil.CommonError("CantAssign_Empty_" + tag);
			}

			int requireStar = config.NeedStar;
			//每个品级选择了几次
			Dictionary<int, int> qualitysDict = new Dictionary<int, int>();

			int iidLength = iids.Length;
			// seenIds makes a repeated id fail the request. Without it, one artifact could fill
			// two quality slots.
			HashSet<int> seenIds = new HashSet<int>();
			for (int i = 0; i < iidLength; i++) 
			{
				int id = (int)iids[i];
				CollectionEns iid = player.Role.Collections.Get(id);
				if (iid == null || player.Role.IsArtifactAssign(id) || !seenIds.Add(id)) 
				{
					return ResponseUtil.CommonError(ErrType.Data_Error);
				}
				// Artifacts of type Special, or with no config, pass the checks above but count
				// toward neither the star requirement nor the quality tally.
				CollectionConfig artifactConfig = CollectionConfigCategory.Instance.Get(id);
				//神器
				if (artifactConfig != null && artifactConfig.Type != CollectType.Special) 
				{
					//已经满足星级
					if (iid.Star >= requireStar) 
					{
						// One artifact at or above NeedStar clears the star requirement for the
						// whole group. For example, NeedStar 3 with selected stars 1 and 4 passes.
						requireStar = 0;
					}
					if (!qualitysDict.ContainsKey(artifactConfig.Quality)) {
						qualitysDict[artifactConfig.Quality] = 0;
					}
					qualitysDict[artifactConfig.Quality]++;
				}
			}
			if (requireStar > 0) 
			{
				return ResponseUtil.CommonError("CantAssign_" + tag);
			}

			//品级检查
			int[] qualitys = config.NeedQualitys;
			// Matching is greedy. Each required quality consumes one selected artifact whose
			// quality sits at or after the required quality's index in Qualities, taking the first
			// such quality that still has artifacts left. Example: required [A, A] with one A and
			// one B selected, where B follows A. The first requirement takes A. The second finds
			// no A left and takes B.
			for (int i = 0; i < qualitys.Length; i++) 
			{
				int quality = qualitys[i];
				int qualityNo = SingleComponent<CollectionUtil>.Instance.GetQualityNo(quality);
				bool match = false;
				//检查大于等于它的品级（从优先级高的检查）
				for (int j = qualityNo; j < SingleComponent<CollectionUtil>.Instance.Qualities.Count; j++) 
				{
					int acceptQuality = SingleComponent<CollectionUtil>.Instance.Qualities[j];
					//选中了品级，那么就是满足
					if (qualitysDict.ContainsKey(acceptQuality)) 
					{
						qualitysDict[acceptQuality]--;
						// Exhausted qualities are removed, so ContainsKey means at least one
						// artifact of that quality is still unused.
						if (qualitysDict[acceptQuality] <= 0) 
						{
							qualitysDict.Remove(acceptQuality);
						}
						match = true;
						break;
					}
				}
				//没找到满足的，那么就是不满足
				if (!match) 
				{
					return ResponseUtil.CommonError("CantAssign_" + tag);
				}
			}

			//不需要等待时间，直接奖励
			if (config.Time <= 0) 
			{
				// On the immediate path the artifacts are never marked assigned. Only rewards are
				// granted, and the node ends Done.
				return OnRecRewards(player, args, config);
			}

			// Marks the artifacts assigned. IsArtifactAssign then rejects them in later requests.
			player.Role.AssignArtifacts(iids, true);
			
			//开始
			int now = DateMgr.Game.Now;
			// Time is in minutes, so Time 30 puts et 1800 seconds after now.
			int et = now + config.Time * 60;
			DData desData = new DData();
			// The entry key is derived from chapter, map and TriggerPos through GetIID. Collect
			// and refresh requests look entries up by this IID.
			long iid2 = SecretMapNodeEns.GetIID(player.Role.SecretMapInfo.Chapter, player.Role.SecretMapInfo.Map, args.QueryInt("TriggerPos"));

			// cfg holds the config id, ls the selected ids, st and et the start and end seconds,
			// and isc the completion flag, which starts false.
			desData.SetInt("cfg", config.Id);
			desData.Set("ls", iids);
			desData.SetInt("st", now);
			desData.SetInt("et", et);
			desData.SetBoolean("isc", false);
			player.Role.SecretMapAssignContainer.New(iid2.UID(), desData);
			
			//更改状态
			StartNode(player, args, config, (int)SecretMapState.Doing);
			return ResponseUtil.Success;
		}

		private DData OnUnit(Player player, DData args, SecretMapConfig config)
		{
			string tag = "Unit";
			long[] iids = args.QueryLongArray("List");
			if (iids == null || iids.Length == 0) 
			{
				return ResponseUtil.CommonError("CantAssign_Empty_" + tag);
			}
			//检查武将是否满足
			bool isUnit = PlayerExtension.CheckUnitRequire(player, iids, config.NeedQualitys, config.NeedRaces, config.NeedJobs, config.NeedAttrs);
			if (!isUnit) 
			{
				return ResponseUtil.CommonError("CantAssign_" + tag);
			}
			//不需要等待时间，直接奖励
			if (config.Time <= 0) 
			{
				return OnRecRewards(player, args, config);
			}

			player.Role.AssignUnits(iids, true);
			
			//开始
			int now = DateMgr.Game.Now;
			int et = now + config.Time * 60;
			DData desData = new DData();
			long iid = SecretMapNodeEns.GetIID(player.Role.SecretMapInfo.Chapter, player.Role.SecretMapInfo.Map, args.QueryInt("TriggerPos"));
			desData.SetInt("cfg", config.Id);
			desData.Set("ls", iids);
			desData.SetInt("st", now);
			desData.SetInt("et", et);
			desData.SetBoolean("isc", false);
			player.Role.SecretMapAssignContainer.New(iid.UID(), desData);
			
			//更改状态
			StartNode(player, args, config, (int)SecretMapState.Doing);
			return ResponseUtil.Success;
		}

		private DData OnMat(Player player, DData args, SecretMapConfig config)
		{
			string tag = "Mat";
			List<long> iids = args.QueryLongList("List");
			if (iids == null || iids.Count == 0) 
			{
				return ResponseUtil.CommonError("CantAssign_Empty_" + tag);
			}
			// Counts how many of each item class are needed. Repeated ids in NeedItems add up, so
			// [5,5,7] becomes {5:2, 7:1}.
			Dictionary<int, int> its = new Dictionary<int, int>();
			//记录需求数量
			foreach (var item in config.NeedItems)
			{
				if (!its.ContainsKey(item)) 
				{
					its[item] = 0;
				}
				its[item]++;
			}
			//检查需求数据是否满足
			foreach (var ic in its)
			{
				int classId = ic.Key;
				int needNum = ic.Value;
				int calcNum = 0;
				// Counts listed instances whose ClassId matches, and stops as soon as enough are
				// seen. An unknown iid fails the request only if the loop reaches it before that
				// break.
				for (int i = 0; i < iids.Count; i++) 
				{
					ItemEns item = player.GetItem(iids[i]);
					if (item == null) 
					{
						return ResponseUtil.CommonError(ErrType.Data_Error);
					}
					if (item.ClassId == classId) 
					{
						calcNum++;
					}
					//已经满足
					if (calcNum >= needNum) 
					{
						break;
					}
				}
				//不满足需求
				if (calcNum < needNum) 
				{
					return ResponseUtil.CommonError("CantAssign_" + tag);
				}
			}

			//检查满足则删除
			foreach (var ic in its)
			{
				// Cost is taken by class id and count through CostItem, not by the instance ids
				// listed in List.
				player.CostItem(ic.Key, ic.Value, "秘境战斗", true);
			}
			//发奖
			SecretMapInfoSystem.RecRewards(player.Role.SecretMapInfo, player.Role.SecretMapInfo.Chapter, config, (int)SecretMapRewardTime.Direct);
			//设置地图数据
			StartNode(player, args, config, (int)SecretMapState.Done);
			
			// Unlike OnRecRewards, this returns the bonus export itself rather than wrapping it
			// under a bonus key.
			return player.Role.ExportBonus();
		}

		private DData OnRes(Player player, DData args, SecretMapConfig config)
		{
			//如果没有任何状态
			if (config.Time <= 0) 
			{
				// A Res node with no wait time pays out at once.
				return OnRecRewards(player, args, config);
			}

			int now = DateMgr.Game.Now;
			int et = now + config.Time * 60;
			DData desData = new DData();
			// Same entry layout as the other timed handlers but without ls, because nothing is
			// dispatched.
			long iid  = SecretMapNodeEns.GetIID(player.Role.SecretMapInfo.Chapter, player.Role.SecretMapInfo.Map, args.QueryInt("TriggerPos"));
			desData.SetInt("cfg", config.Id);
			desData.SetInt("st", now);
			desData.SetInt("et", et);
			desData.SetBoolean("isc", false);
			player.Role.SecretMapAssignContainer.New(iid.UID(), desData);
			
			//更改状态
			StartNode(player, args, config, (int)SecretMapState.Doing);
			return ResponseUtil.Success;
		}

		/// <summary>
		/// Shared immediate path. It grants Direct-time rewards for the current chapter, marks the
		/// node Done, and returns the exported bonus under bonus.
		/// </summary>
		private DData OnRecRewards(Player player, DData args, SecretMapConfig config)
		{
			SecretMapInfoSystem.RecRewards(player.Role.SecretMapInfo, player.Role.SecretMapInfo.Chapter, config, (int)SecretMapRewardTime.Direct);
			//更改状态
			StartNode(player, args, config, (int)SecretMapState.Done);
			
			return new DData("bonus", player.Role.ExportBonus());
		}
	}
}
