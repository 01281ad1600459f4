/*
 * Item lookups and ID arithmetic for the hotfix layer, held as a single ItemHelper component whose
 * awake hook does nothing. Instance methods map building levels to material items and costs, work
 * out which camp an item is shown under, and decide whether an item is hidden in review mode.
 * Static helpers convert between unit, piece and item IDs by multiplying or dividing by 10 or 100,
 * and classify chip and collection-material items. Results come from CommonConfig arrays and the
 * item, unit and box config categories.
 */
using ETModel;
using UnityEngine;

//道具助手系统
namespace ETHotfix
{
	[ObjectSystem]
	public class ItemHelperAwakeSystem : AwakeSystem<ItemHelper>
	{
		public override void Awake(ItemHelper self)
		{
			self.Awake();
		}
	}
	
	[HideInHierarchy]
	public class ItemHelper: SingleComponent<ItemHelper>
	{
		public void Awake()
		{
		}
		//获得建筑物使用的部件
		public int GetBuildingMaterail(int level)
		{
			int index = 0;
			// index ends at the first threshold the level has not reached, and if the level
			// reaches every threshold the last index is kept. With thresholds {10, 20}, level 15
			// passes 10, stops at 20 and returns material item 1. An empty threshold array leaves
			// index at 0.
			for (int i = 0; i < CommonConfig.BuildingMaterialUpgrade.Length; i++)
			{
				index = i;
				if (level >= CommonConfig.BuildingMaterialUpgrade[i])
				{
					continue;
				}
				break;
			}
			return CommonConfig.BuildingMaterialItem[index];
		}
		//获得建筑物使用部件花费
		public int GetBuildingMaterailCost(int level)
		{
			int cost = 0;
			int num = 1;
			// Because num starts at 1, one pass ends the loop in either branch, so the cost is one
			// unit price for the level's tier. Level 23 reads BuildingMaterialCost[2 % Length],
			// and the modulo makes tiers wrap around the array.
			while (num > 0)
			{
				int num2 = 10 - level % 10;
				int num3 = level / 10 % CommonConfig.BuildingMaterialCost.Length;
				int num4 = CommonConfig.BuildingMaterialCost[num3];
				if (num >= num2)
				{
					cost += num2 * num4;
					level += num2;
					num -= num2;
				}
				else
				{
					cost += num * num4;
					num = 0;
				}
				
			}
			return cost;
		}
		//将一个机甲制式ID转换为该机甲的部件ID（物品ID）
		public int GetUnitPieceID(int unitID)
		{
			// Inverse of GetUnitID: unit 12002 becomes piece 1200201, and 1200201 / 100 gives
			// 12002 back.
			return unitID * 100 + 1;
		}
		//同阵营、同品质的机甲碎片数量
		public int GetUnitPieceNum(int quality)
		{
			return CommonConfig.Card2Piece[quality];
		}

		// 获取道具展示所在的阵容类型
		public (UnitRace race, bool isChip) GetItemShowInfo(ItemType itemType, int itemId)
		{
			var race = UnitRace.None;
			switch (itemType)
			{
				case ItemType.UnitCard: // 机甲卡
				{
					var childType = (ChipType)ItemConfigCategory.Instance.GetChildType(itemId);
					if (childType == ChipType.Unit)
					{
						// 机甲卡碎片
						var unitId = GetUnitID(itemId);
						race = UnitConfigCategory.Instance.GetUnitRace(unitId);
					}
					break;
				}
				case ItemType.Role: // 角色
					// For roles the last decimal digit of the ID is the race value, so 2013 gives
					// race 3; a last digit of 0 keeps UnitRace.None.
					var characterType = itemId % 10;
					// 将id转为阵营类型
					if (characterType != 0)
					{
						race = (UnitRace)(characterType);
					}
					break;
				case ItemType.Unit: // 机甲
					race = UnitConfigCategory.Instance.GetUnitRace(itemId);
					break;
				default: // 检查是否为机甲品质提升道具
					if (ItemConfigCategory.Instance.IsUnitQualityUpItem(itemId))
					{
						// 机甲品质提升道具
						var config = ItemConfigCategory.Instance.Get(itemId);
						// 如果是机甲配件，childType 0 表示所有阵容，否则与 Race 字段相同
						race = (UnitRace)config.ChildType;
					}
					break;
			}

			// The chip flag depends only on the item type, not on the race found above.
			return (race, IsChip(itemType));
		}

		public bool HideInReview(ETModel.Player player, int itemId)
		{
			return HideInReview(itemId, player.IsInReviewHide);
		}

		bool HideInReview(int itemId, bool isReview)
		{
			int resId = 0;
			// This resource check runs before the review flag is tested, so the unlock helper can
			// hide item 1295 even when isReview is false.
			if (itemId == 1295) resId = 155;
			if (resId != 0 && UnlockHelper.Instance.HideInReview(resId, isReview)) return true;

			// Outside review mode nothing else is hidden; the fixed IDs, the config flag and the
			// collage check apply only in review.
			if (isReview == false) return false;
			switch (itemId)
			{
				//限制时间购买商店
				case 1011:
				case 1016:
				case 1019:
				//贵族叠加特权
				case 1217:
				case 1218:
					return true;
			}
			var config = ItemConfigCategory.Instance.Get(itemId);
			// A missing config does not hide the item by itself, and the collage helper still
			// decides.
			if (config != null && config.HideInReview) return true;
			if (CollageHelper.Instance.HideInReview(itemId, isReview)) return true;
			return false;
		}

		/// <summary>
		/// 获取道具名称
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public string GetItemName(int id)
		{
			// Returns the numeric ID as text and does no name lookup.
			return id.ToString();
		}

		public static int GetPieceId(int id)
		{
			// Piece and item IDs differ by one trailing decimal digit: item 123 gives piece 1231,
			// and GetPieceItemId(1231) gives 123 back.
			return id * 10 + 1;
		}

		public static int GetPieceItemId(int pieceID)
		{
			return pieceID / 10;
		}

		public static int GetUnitID(int pieceID)
		{
			return pieceID / 100;
		}

		// 是否芯片类型
		public static bool IsChip(ItemType itemType)
		{
			if (itemType == ItemType.UnitCard || itemType == ItemType.UnitCardBang)
			{
				return true;
			}

			return false;
		}

		// 是否图鉴材料
		public static bool IsCollectionMateria(int item)
		{
			switch (item)
			{
				case 1406: // 配色素材
				case 1407: // 印花素材
				case 1408: // 织字素材
				case 1409: // 塑型素材
					return true;
			}

			return false;
		}

		/// <summary>
		/// 检查是否组成芯片(盒子集-芯片)
		/// </summary>
		/// <param name="itemId"></param>
		/// <returns></returns>
		public static bool CheckPieceCorner(int itemId)
		{
			var config = ItemConfigCategory.Instance.Get(itemId);
			if (config != null)
			{
				if (IsChip(config.ItemType))
				{
					return true;
				}

				// 是否组成芯片的盒子集
				if (config.ItemType == ItemType.Box)
				{
					var box = BoxConfigCategory.Instance.GetConfig(itemId);
					if (box != null)
					{
						var items = box.GetItems();
						var num = 0;
						foreach (var item in items)
						{
							var configItem = ItemConfigCategory.Instance.Get(item.ClassId);
							if (configItem == null)
							{
								continue;
							}

							if (IsChip(configItem.ItemType))
							{
								num++;
								continue;
							}

							return false;
						}

						// Items without a config are skipped but not counted, so any of them makes
						// this comparison fail. An empty box gives 0 == 0 and counts as a chip
						// set.
						return num == items.Count;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// 检查道具是否合法
		/// </summary>
		public static string CheckItem(int item)
		{
			if (item <= 0)
			{
				// A non-positive ID returns the error key and a valid one returns null, so callers
				// test for null before going on.
				return "Data_Error";
			}
			return null;
		}
	}
}
