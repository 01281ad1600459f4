/*
 * Keeps the weighted piece-build entries and their total weight, and lays them out as display
 * groups for army, armor and turret units, with each entry's chance as a percentage.
 */
using System.Collections.Generic;
using ETHotfix;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute((int)AppType.Client | (int)AppType.Server | (int)AppType.Robot)]
	public class PieceBuildConfigCategory : ACategory<PieceBuildConfig> 
	{
		private List<int> m_Weight;
		private int m_MaxWeight;

		public static PieceBuildConfigCategory Instance;

		private List<PieceBuildConfig> m_Configs;

		/// <summary>
		/// m_Weight and m_Configs are filled in the same order, so index i matches in both;
		/// m_MaxWeight is the sum of all weights.
		/// </summary>
		protected override void OnInitialized()
		{
			m_Weight=new List<int>();
			m_Configs = new List<PieceBuildConfig>();
			m_MaxWeight = 0;
			dict.Foreach((key, value) =>
			{
				m_Weight.Add(value.Probability);
				m_Configs.Add(value);
				m_MaxWeight += value.Probability;
			});
		}
		
		public List<int> GetWeight()
		{
			return m_Weight;
		}
		
		public List<PieceBuildConfig> GetConfigs()
		{
			return m_Configs;
		}

		/// <summary>
		/// Only armyGroupFan, armorGroupFan and turretGroupFan receive entries; rows with zero or
		/// negative weight, unknown units or other unit types are skipped.
		/// </summary>
		public List<PieceBuildGroup> GetGroups()
		{
			var list = new List<PieceBuildGroup>();
			var armyGroupAll = PieceBuildGroup.Create(5, UnitType.Army);
			var armyGroupFan = PieceBuildGroup.Create(1, UnitType.Army);
			var armorGroupAll = PieceBuildGroup.Create(22, UnitType.Armor);
			var armorGroupFan = PieceBuildGroup.Create(2, UnitType.Armor);
			var turretGroupAll = PieceBuildGroup.Create(21, UnitType.Turret);
			var turretGroupFan = PieceBuildGroup.Create(3, UnitType.Turret);
			foreach (var config in m_Configs)
			{
				if (config.Probability <= 0)
				{
					continue;
				}
				var unit = UnitConfigCategory.Instance.Get(config.UnitId);
				if (unit == null)
				{
					continue;
				}
				// Encodes unit and quality as UnitId * 1000 + Quality, e.g. 5 and 3 give 5003, the
				// form TryParseRewardId splits.
				var unitID = config.UnitId*1000+config.Quality;
				switch (unit.UnitType)
				{
					case UnitType.Army:
						// Chance is weight over total times 100 to three decimals, e.g. 25 of 400
						// gives 6.250%.
						armyGroupFan.Add(unitID, $"{config.Probability*1f/m_MaxWeight*100:f3}%");
						break;
					case UnitType.Armor:
						armorGroupFan.Add(unitID, $"{config.Probability*1f/m_MaxWeight*100:f3}%");
						break;
					case UnitType.Turret:
						turretGroupFan.Add(unitID, $"{config.Probability*1f/m_MaxWeight*100:f3}%");
						break;
					default:
						continue;
				}
			}
			list.Add(armyGroupAll);
			list.Add(armyGroupFan);
			list.Add(armorGroupAll);
			list.Add(armorGroupFan);
			list.Add(turretGroupAll);
			list.Add(turretGroupFan);
			return list;
		}

		public override System.Type ConfigType => typeof(PieceBuildConfig);
		public override string ConfigFile => "PieceBuildConfig";
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
