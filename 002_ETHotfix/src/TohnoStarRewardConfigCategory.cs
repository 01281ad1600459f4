/*
 * Groups star reward row ids by chapter after loading and answers whether a player can still claim
 * any reward in a chapter. OnInitialized builds the map that GetChapterRewards and IsCanReward
 * read, so it must run before them.
 */
using System.Collections.Generic;

namespace ETHotfix
{
	using ETModel;

	[Config(-1073741568)]
	public class TohnoStarRewardConfigCategory: ACategory<TohnoStarRewardConfig>
	{
		private Dictionary<int, List<int>> m_RewardDic;

		public static TohnoStarRewardConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_RewardDic = new Dictionary<int, List<int>>();
			dict.Foreach((key, value) =>
			{
				if (!m_RewardDic.ContainsKey(value.Chapter))
				{
					m_RewardDic.Add(value.Chapter,new List<int>());
				}
				m_RewardDic[value.Chapter].Add(value.Id);
			});
		}

		public List<int> GetChapterRewards(int chapter)
		{
			if (m_RewardDic.ContainsKey(chapter))
			{
				// Returns a copy, so callers may change the list freely; an unknown chapter gives
				// an empty list.
				return new List<int>(m_RewardDic[chapter]);
			}

			return new List<int>();
		}

		//判断专属关卡是否可领取星级宝箱
		public bool IsCanReward(int chapter, Player player)
		{
			int star = player.TohnoInfo.GetTohnoStarByChapter(chapter); //当前章节所获得星级数量
			List<int> rewards = GetChapterRewards(chapter);
			
			// Returns true at the first row whose CheckStaReWardttBit check is false and whose
			// NeedStar is at most star: with 12 stars, rows needing 9 (already flagged) and 15
			// give false.
			for (int i = 0; i < rewards.Count; i++)
			{
				TohnoStarRewardConfig config = Get(rewards[i]);
				if (config == null)
				{
					continue;
				}

				if (player.TohnoInfo.CheckStaReWardttBit(config.Id))
				{
					continue;
				}

				if (star < config.NeedStar)
				{
					continue;
				}

				return true;
			}

			return false;
		}

		public override System.Type ConfigType
		{
			get
			{
				return typeof(TohnoStarRewardConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "TohnoStarRewardConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
