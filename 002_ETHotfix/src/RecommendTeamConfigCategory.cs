/*
 * Loads recommended hero teams and checks whether a player has claimed every hero bonus they
 * offer. OnInitialized copies each row into a keyed dictionary and an ordered list, and the
 * getters hand out both. EndInit publishes the category through the static Instance.
 */
using ETModel;
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    	[Config]
	public class RecommendTeamConfigCategory : ACategory<RecommendTeamConfig>
	{
		
	//列表数据
		private Dictionary<int, RecommendTeamConfig> m_RecommendTeamDict;
		private List<RecommendTeamConfig> m_Configs;
		public static RecommendTeamConfigCategory Instance;
		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_RecommendTeamDict = new Dictionary<int, RecommendTeamConfig>();
			m_Configs = new List<RecommendTeamConfig>();
			foreach (var kv in dict)
			{
				int k = kv.Key;
				m_RecommendTeamDict.Add(k, kv.Value);
				m_Configs.Add(kv.Value);
			}		
		}

		/// <summary>
		/// Throws KeyNotFoundException when no team has this index. The returned list is a fresh
		/// copy, so callers may change it without touching the config.
		/// </summary>
		public List<int> GetHeroListByIndex(int index)
		{
			List<int> result = new List<int>();
			RecommendTeamConfig config = m_RecommendTeamDict[index];
			result.AddRange(config.HeroList);
			return result;
		}	
		
		/// <summary>
		/// Returns the internal dictionary itself, so changes made by callers alter the category's
		/// data.
		/// </summary>
		public Dictionary<int, RecommendTeamConfig> GetRecommendTeamDict()
		{
			return m_RecommendTeamDict;
		}
		public List<RecommendTeamConfig> GetRecommendTeamList()
		{
			return m_Configs;
		}
		
		/// <summary>
		/// True only if, for every team and every hero slot j, two things hold: the player has the
		/// HeroRecommendBonus record for that hero, and the profile marks bonus (team Id, j) as
		/// received. With no teams it returns true.
		/// </summary>
		public bool IsAllAchieved(Player player)
		{
			List<RecommendTeamConfig> configs = m_Configs;
			
			for (int i = 0,imax = configs.Count; i < imax; i++)
			{
				RecommendTeamConfig config = configs[i];
				for (int j = 0, jmax = config.HeroList.Length; j < jmax; j++)
				{
					// 之前有领取记录，但是英雄解除记录了，这里支持判断
					if (!player.HasRecord(PlayerRecord.HeroRecommendBonus, config.HeroList[j]))
					{
						return false;
					}
					if (!player.Profile.IsRecommendHeroBonusRecived(config.Id, j))
					{
						return false;
					}
				}
			}

			return true;
		}
		public override Type ConfigType
		{
			get { return typeof(RecommendTeamConfig);  }
		}

		public override string ConfigFile
		{
			get
			{
				return "RecommendTeamConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
