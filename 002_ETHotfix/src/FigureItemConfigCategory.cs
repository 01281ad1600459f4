/*
 * Indexes every FigureItemConfig row after loading, so lookups by child type, unlock type and unit
 * are cheap, and filters those groups for a given player. OnInitialized builds five caches in one
 * pass over the rows: the largest Id per ChildType, the ids per ChildType, the distinct unlock
 * values per UnlockType, the first icon per unit, and the type 1 rows without a unit. Validate,
 * the lookup methods and the GetGroup filters all read these caches, so they depend on
 * OnInitialized having run. EndInit publishes the category through the static Instance.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class FigureItemConfigCategory : ACategory<FigureItemConfig>
	{
		public static FigureItemConfigCategory Instance;

		public const float s_OutlineDistance = 1.5f;
		public const int GenerateIconCount = 44;
		public const int GenerateFrameCount = 5;
		public const string UIAppellationText = "UIAppellationText";

		/// <summary>
		/// Largest config Id seen per ChildType.
		/// </summary>
		protected Dictionary<int, int> m_MaxDict;
		/// <summary>
		/// Maps a unit id to the first type 1 icon id found for it, in the order the rows are
		/// enumerated.
		/// </summary>
		protected Dictionary<int, int> m_Unit2Icon;
		protected Dictionary<int, List<int>> m_Groups;
		protected Dictionary<int, List<int>> m_UnlockGroups;
		protected List<int> m_PlayerImage;

		protected override void OnInitialized()
        {
            base.OnInitialized();

            m_MaxDict = new Dictionary<int, int>();
            m_Unit2Icon = new Dictionary<int, int>();
            m_Groups = new Dictionary<int, List<int>>();
            m_UnlockGroups = new Dictionary<int, List<int>>();
            m_PlayerImage = new List<int>();
            
            // One pass fills every cache, and the order of ids in each group follows the
            // enumeration order of dict.Values.
            foreach (var config in dict.Values)
            {
	            int type = config.ChildType;
	            int max = m_MaxDict.GetValue(type);
	            // Keeps the highest Id per type; for example, ids 30001 and 30005 of the same type
	            // leave 30005.
	            if (max < config.Id)
	            {
		            m_MaxDict[type] = config.Id;
	            }
				
				m_Groups.Add(type, config.Id);

				if (config.UnlockType != FigureUnlock.None)
				{
					if (!m_UnlockGroups.TryGetValue(config.UnlockType, out var group))
					{
						group = new List<int>();
						m_UnlockGroups.Add(config.UnlockType, group);
					}

					// Unlock values are kept distinct per unlock type, so two rows that need the
					// same legion level add it only once.
					if (!group.Contains(config.UnlockValue))
					{
						group.Add(config.UnlockValue);
					}
				}
				
				// Only ChildType 1 rows feed the unit map and the player image list. Rows with no
				// unit go to m_PlayerImage, and when several rows share a unit, the first row
				// reached wins.
				if (type == 1)
				{
					if (config.UnitId == 0)
					{
						m_PlayerImage.Add(config.Id);
					}
					else if (!m_Unit2Icon.ContainsKey(config.UnitId))
					{
						m_Unit2Icon[config.UnitId] = config.Id;
					}
				}
            }
        }

		/// <summary>
		/// Logs an error for each hero that has no icon in m_Unit2Icon. It reports the gap rather
		/// than throwing.
		/// </summary>
		public override void Validate()
		{
			var heros = UnitConfigCategory.Instance.GetAllHero();
			foreach (int heroId in heros)
			{
				if (!m_Unit2Icon.ContainsKey(heroId))
				{
					var config = UnitConfigCategory.Instance.Get(heroId);
					Log.Error(new NotImplementedException($"{config.Id}/{config.Name}未在{nameof(FigureItemConfig)}配置头像。"));
				}
			}
		}

		public int GetUnitIcon(int unitId)
		{
			return m_Unit2Icon.GetValue(unitId);
		}

		// 获取形象对应的化身Id（模型资源Id/头像Id）
		public int GetUnitId(int classId)
        {
	        if (classId == 0) classId = FigureItemConfig.InitIcon;
			var config = Get(classId);
			if (config != null && config.UnitId > 0)
			{
				var dressConfig = UnitDressConfigCategory.Instance.Get(config.UnitId);
				if (dressConfig != null)
				{
					return dressConfig.UnitID;
				}
				return config.UnitId;
			}
			return 0;
		}
		
		// 获取形象对应的化身Id（模型资源Id/头像Id）
		public int GetUnitIdOrDress(int classId)
		{
			if (classId == 0) classId = FigureItemConfig.InitIcon;
			var config = Get(classId);
			if (config != null && config.UnitId > 0)
			{
				var dressConfig = UnitDressConfigCategory.Instance.Get(config.UnitId);
				if (dressConfig != null)
				{
					return dressConfig.Id;
				}
				return config.UnitId;
			}
			if (config != null && config.UnitId == 0)
			{
				return config.Icon;
			}
			return 0;
		}

		public int GetMaxId(int type)
		{
			return m_MaxDict.GetValue(type);
		}

		public List<int> GetGroup(int type)
		{
			return m_Groups.Get(type);
		}
		
		/// <summary>
		/// Appends the visible ids of one child type to result without clearing it first, and each
		/// case applies its own filter.
		/// </summary>
		public void GetGroup(int type, List<int> result, Player player, Legion legion = null)
		{
			switch (type)
			{
				case 1:
					var ids = m_Groups.Get(type);
					foreach (int id in ids)
					{
						var config = Get(id);
						// A type 1 row must be enabled and open. The open check may ignore open
						// time, depending on the row's linked unit.
						if (!config.Disable && ItemOpenConfigCategory.Instance.IsEnable(config.Id, ItemOpenSwitch.IgnoreOpenTimeForUnit(config.GetLinkUnitId())))
						{
							if (config.UnitId > 0)
							{
								int unitId = config.UnitId;
								var dressConfig = UnitDressConfigCategory.Instance.Get(unitId);
								// A dressed unit is hidden entirely while the player is in review
								// hide. Otherwise, the disable check below uses the dress's base
								// unit instead of the item's unit id.
								if (dressConfig != null)
								{
									if (player.IsInReviewHide)
									{
										continue;
									}
									unitId = dressConfig.UnitID;
								}
							
								if (UnitConfigCategory.Instance.IsUnitDisable(unitId, player))
								{
									continue;
								}
							}
							result.Add(id);
						}
					}
					break;
				case 4:
					var values = m_Groups.Get(type);
					foreach (int id in values)
					{
						var config = Get(id);
						// Type 4 filters by the item's legion unlock rule, which reads legion only
						// for the legion unlock types.
						if (!config.Disable && config.IsUnlock(legion))
						{
							result.Add(id);
						}
					}
					break;
				case 6:
					var enIds = m_Groups.Get(type);
					foreach (int id in enIds)
					{
						var config = Get(id);
						if (!config.Disable && ItemOpenConfigCategory.Instance.IsEnable(config.Id, false))
						{
							// An old entry stays listed only for a player who already owns it.
							if (!config.IsOld || player.Appellation.GetEns(config.Id) != null)
							{
								result.Add(id);
							}
						}
					}
					break;
				case 2:
					var headFrames = m_Groups.Get(type);
					foreach (int id in headFrames)
					{
						var config = Get(id);
						if (!config.Disable && ItemOpenConfigCategory.Instance.IsEnable(config.Id, false))
						{
							// Old head frames follow the same rule, checked against the player's
							// profile.
							if (!config.IsOld || player.Profile.HasHeadFrame(config.Id))
							{
								result.Add(id);
							}
						}
					}
					break;
				default:
					// Any other type only needs to be enabled and open.
					var defaultValues = m_Groups.Get(type);
					foreach (int id in defaultValues)
					{
						var config = Get(id);
						if (!config.Disable && ItemOpenConfigCategory.Instance.IsEnable(config.Id, false))
						{
							result.Add(id);
						}
					}
					break;
			}
		}

		public List<int> GetUnlockGroup(int type)
		{
			return m_UnlockGroups.Get(type);
		}

		/// <summary>
		/// Returns a new list of the unit-less type 1 images that the player's profile already
		/// holds.
		/// </summary>
		public List<int> GetPlayerImage(Player player)
		{
			List<int> result = new List<int>();
			
			foreach (int id in m_PlayerImage)
			{
				if (player.Profile.HasHeadIcon(id))
				{
					result.Add(id);
				}
			}

			return result;
		}

		public override Type ConfigType { get { return typeof(FigureItemConfig); } }

		public override string ConfigFile { get { return "FigureItemConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			// Instance is assigned only after base.EndInit completes.
			Instance = this;
		}
	}
}
