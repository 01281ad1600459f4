/*
 * Keeps tower reward rows and their keys in parallel lists and finds a player's next tower
 * achievement.
 */
using System.Collections.Generic;

namespace ETHotfix
{
	using ETModel;

	[Config(-1073741568)]
	public class TowerRewardConfigCategory: ACategory<TowerRewardConfig>
	{
		private List<TowerRewardConfig> m_Configs;

		private List<int> m_Ids;

		public static TowerRewardConfigCategory Instance;

		/// <summary>
		/// Returns the internal list itself, not a copy.
		/// </summary>
		public List<int> Ids => this.m_Ids;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Configs = new List<TowerRewardConfig>();
			m_Ids = new List<int>();
			dict.Foreach((key) =>
			{
				m_Configs.Add(dict[key]);
				m_Ids.Add(key);
			});
		}

		//是否达成下一个成就,以及成就id
		public bool GetReach(Player player, out int id)
		{
			for (int i = 0; i < this.m_Configs.Count; i++)
			{
				// A row is reached when TowerLevel - 1 >= Id * 5; the first reached, unclaimed row
				// returns true, and the first unreached row returns false with its id. TowerLevel
				// 12 reaches ids 1 and 2, since 11 >= 10, but not 3.
				if (player.Profile.TowerLevel - 1 >= this.m_Configs[i].Id * 5)
				{
					if (!player.Role.CheckServerAchieveBonus(m_Configs[i].Id))
					{
						id = m_Configs[i].Id;
						return true;
					}
				}
				else
				{
					id = m_Configs[i].Id;
					return false;
				}
			}

			// No rows, or every row reached and claimed, gives id 0.
			id = 0;
			return false;
		}

		public override System.Type ConfigType
		{
			get
			{
				return typeof(TowerRewardConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "TowerRewardConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
