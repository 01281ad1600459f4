/*
 * Ladder helper that looks up daily and season rank rewards and builds robot opponent teams as
 * DData documents. For actorId 999 the robot is a fixed team parsed from a literal. For any other
 * ID it is a random team whose hero and unit levels follow the player's ladder levels. The random
 * build collects the guard-type slots open at the hero level, picks distinct eligible units for
 * them, then adds army, armor and turret slots and a shape drawn from CommonConfig arrays.
 */
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
	/// <summary>
	/// 天梯助手类
	/// </summary>
	[HideInHierarchy]
	public class LadderHelper : SingleComponent<LadderHelper>
	{
		public RankBonusConfig GetDailyBonusConfig(int rank)
		{
			return LadderDayBonusConfigCategory.Instance.GetRankBonus(rank);
		}

		public RankBonusConfig GetWeeklyBonusConfig(int rank)
		{
			return LadderSeasonBonusConfigCategory.Instance.GetRankBonus(rank);
		}

		public DData GenerateRobot(Player player, long actorId)
		{
			if (actorId == 999)
			{
				var teamHotfix = new DData(
					"{\"SlotInfos\":[{\"Slot\":10000,\"UnitId\":90001,\"Level\":12,\"Skill\":\"\"},{\"Slot\":301,\"UnitId\":91011,\"Level\":12},{\"Slot\":104,\"UnitId\":12002,\"Level\":1,\"Quality\":2},{\"Slot\":103,\"UnitId\":13002,\"Level\":10,\"Quality\":2},{\"Slot\":102,\"UnitId\":13009,\"Level\":10,\"Quality\":3},{\"Slot\":101,\"UnitId\":12003,\"Level\":10,\"Quality\":3}]}");
				// The fixed team gets the same TeamType and normalized channel part IDs as a
				// generated team, so both are read the same way.
				teamHotfix.SetInt("TeamType", 999);
				SlotHelper.Instance.NormalizeChannelPartIds(teamHotfix);
				return new DData("team", teamHotfix, "ActorId", actorId, "IsRobot", true);
			}
			// The random source is created from actorId, and the using block disposes it after the
			// team is built.
			using (var random = RandomX.Get(actorId))
			return new DData("team", GenerateRobot(player, random), "ActorId", actorId, "IsRobot", true);
		}

		public DData GenerateRobot(Player player, RandomX random)
		{
			DData data = new DData();
			data.SetInt("TeamType", 999);
			int playerLadderLevel = player.LadderInfo.LadderLevel;
			// Levels are drawn from windows below the player's ladder levels and clamped to at
			// least 1, so a low-level player whose window dips below zero still faces level 1
			// units.
			int heroLevel = UnityEngine.Mathf.Max(1, random.Next(playerLadderLevel - 10, playerLadderLevel));
			int cardLevel = UnityEngine.Mathf.Max(1, random.Next(player.LadderInfo.LadderUnitLevel - 15, player.LadderInfo.LadderUnitLevel - 5));

			List<DData> slots = new List<DData>();
			slots.Add(new DData("Slot", 10000, "UnitId", 90001, "Level", heroLevel, "Skill", System.String.Empty));
			List<int> unitIdList = new List<int>();

			int[] slotEsistCard = new int[GlobalConstant.GuardRoboteSlot.Length];
			for (int i = 0; i < slotEsistCard.Length; i++)
			{
				slotEsistCard[i] = 1;
			}

			//防守机甲
			Dictionary<UnitType, List<int>> dicGuard = new Dictionary<UnitType, List<int>>();//防守开启槽位
			List<UnitSlotConfig> unitSlotConfigs = UnitSlotConfigCategory.Instance.GetSlotConfigs(heroLevel);
			foreach (var config in unitSlotConfigs)
			{
				var unitType = config.UnitType;
				// Only unit type values 1 and 2 and Hero are kept, and slot IDs are grouped by
				// type in config order.
				if (((int)unitType < 1 || (int)unitType > 2) && unitType != UnitType.Hero)
				{
					continue;
				}

				if (dicGuard.ContainsKey(config.UnitType) == false)
				{
					dicGuard.Add(config.UnitType, new List<int>());
				}

				dicGuard[config.UnitType].Add(config.Id);
			}

			//刷出三种符合制式的机甲
			foreach (var item in dicGuard)
			{

				unitIdList.Clear();
				for (int i = 0; i < CommonConfig.LadderRobotQuality.Length; i++)
				{
					unitIdList.AddRange(UnitConfigCategory.Instance.GetUnitIdList(item.Key, (Quality)CommonConfig.LadderRobotQuality[i], false));
				}

				// Removal runs backwards so that RemoveAt does not shift entries that have not
				// been checked yet.
				for (int i = unitIdList.Count - 1; i >= 0; i--)
				{
					if (UnitConfigCategory.Instance.GetRobotDisable(unitIdList[i]))
					{
						unitIdList.RemoveAt(i);
					}
				}

				// Picks as many distinct candidate indices as the type has open slots, and the
				// i-th pick fills the i-th slot ID.
				int[] index = random.SelectNFromM(unitIdList.Count, item.Value.Count);
				for (int i = 0; i < index.Length; i++)
				{
					// Slots are written only for the Guard and Charger groups.
					if (item.Key == UnitType.Guard || item.Key == UnitType.Charger)
					{
						int lv = cardLevel;
						// GetQualityByLv may change lv through ref, and the slot stores the
						// adjusted value.
						int quality = UnitQualityConfigCategory.Instance.GetQualityByLv(unitIdList[index[i]], ref lv);
						slots.Add(new DData("Slot", item.Value[i], "UnitId", unitIdList[index[i]], "Level", lv, "Quality", quality));
					}
				}
			}

			// Equipment qualities come from the robot row keyed by cardLevel, while equipment
			// levels use heroLevel.
			LadderRobot ladderRobotConfig = LadderRobotCategory.Instance.Get(cardLevel);
			slots.Add(SlotHelper.Instance.BuildSlot(301, CommonConfig.RobotArmy[random.Next(CommonConfig.RobotArmy.Length)], heroLevel, ladderRobotConfig.ArmyQuality));
			slots.Add(SlotHelper.Instance.BuildSlot(304, CommonConfig.RobotArmor[random.Next(CommonConfig.RobotArmor.Length)], heroLevel, ladderRobotConfig.ArmorQuality));
			slots.Add(SlotHelper.Instance.BuildSlot(302, CommonConfig.RobotTurret[random.Next(CommonConfig.RobotTurret.Length)], heroLevel, ladderRobotConfig.TurretQuality));
			data.Add("SlotInfos", slots);
			data.Add("Shape", CommonConfig.RobotShape[random.Next(CommonConfig.RobotShape.Length)]);
			// The slot config list goes back to the pool only after the loops that read it, and it
			// must not be used after this line.
			Pools.Release(unitSlotConfigs);
			return data;
		}
	}
}
