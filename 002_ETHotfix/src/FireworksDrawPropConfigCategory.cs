/*
 * Builds lookup tables over the fireworks draw prop rows after loading, and checks those rows
 * against the hero card pool. OnInitialized splits the rows by Group into albums sorted by No and
 * sums each album's weight. It also builds a separate pool of quality-5 rows per group and
 * collects each album's distinct reward item ids. The lookup methods fall back to group 0 when a
 * group has no rows of its own. Select draws by weight from either the whole group or its quality
 * pool, and Validate only logs errors and keeps going, so one bad row does not hide the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    [Config((int)(ConfigSystemId.CompleteGame2))]
	public class FireworksDrawPropConfigCategory : ThemeDrawPropConfigCategory
	{
		public static FireworksDrawPropConfigCategory Instance;

		/// <summary>
		/// Quality-5 pools are keyed by group * 10 + quality, so group 3 uses key 35;
		/// m_GuardWeights holds the matching weights in the same order as the rows.
		/// </summary>
		private readonly Dictionary<int, List<FireworksDrawPropConfig>> m_GuardConfigs =
			new Dictionary<int, List<FireworksDrawPropConfig>>();

		private readonly Dictionary<int, List<int>> m_GuardWeights = new Dictionary<int, List<int>>();

		private readonly Dictionary<int, List<FireworksDrawPropConfig>> m_AlbumConfigs =
			new Dictionary<int, List<FireworksDrawPropConfig>>();

		private readonly Dictionary<int, IReadOnlyList<int>> m_RewardBoxItemIds =
			new Dictionary<int, IReadOnlyList<int>>();

		private readonly Dictionary<int, int> m_TotalWeights = new Dictionary<int, int>();
		private readonly Dictionary<int, int> m_GuardTotalWeights = new Dictionary<int, int>();

		protected override void OnInitialized()
		{
			base.OnInitialized();
			// Every table is cleared first, so running this again does not add rows twice or hit
			// duplicate-key errors from Add.
			m_GuardConfigs.Clear();
			m_GuardWeights.Clear();
			m_AlbumConfigs.Clear();
			m_RewardBoxItemIds.Clear();
			m_TotalWeights.Clear();
			m_GuardTotalWeights.Clear();
			foreach (FireworksDrawPropConfig config in dict.Values)
			{
				int group = config.Group;
				int weight = config.Weight;
				if (!m_AlbumConfigs.TryGetValue(group, out List<FireworksDrawPropConfig> album))
				{
					album = new List<FireworksDrawPropConfig>();
					m_AlbumConfigs.Add(group, album);
					m_TotalWeights.Add(group, 0);
				}

				album.Add(config);
				// The album total adds every weight, negative ones included, while the guard total
				// below adds only weights greater than zero.
				m_TotalWeights[group] += weight;
				if (config.Quality == 5)
				{
					int guardId = group * 10 + config.Quality;
					if (!m_GuardConfigs.TryGetValue(guardId, out List<FireworksDrawPropConfig> guard))
					{
						guard = new List<FireworksDrawPropConfig>();
						m_GuardConfigs.Add(guardId, guard);
						m_GuardWeights.Add(guardId, new List<int>());
						m_GuardTotalWeights.Add(guardId, 0);
					}

					guard.Add(config);
					m_GuardWeights[guardId].Add(weight);
					if (weight > 0)
					{
						m_GuardTotalWeights[guardId] += weight;
					}
				}
			}

			foreach (KeyValuePair<int, List<FireworksDrawPropConfig>> item in m_AlbumConfigs)
			{
				List<FireworksDrawPropConfig> album = item.Value;
				// Sorting by No fixes the album order, which also sets the order in which reward
				// ids are first seen below.
				album.Sort((left, right) => left.No.CompareTo(right.No));
				var rewardIds = new List<int>();
				for (int i = 0; i < album.Count; i++)
				{
					List<BonusInfo> bonuses = album[i].GetBonusInfos();
					for (int rewardIndex = 0; rewardIndex < bonuses.Count; rewardIndex++)
					{
						int itemId = bonuses[rewardIndex].ClassId;
						// Contains keeps each ClassId once, in order of first appearance; for
						// example, bonuses [7, 9] and then [9, 4] give [7, 9, 4].
						if (!rewardIds.Contains(itemId))
						{
							rewardIds.Add(itemId);
						}
					}
				}

				m_RewardBoxItemIds.Add(item.Key, rewardIds);
			}
		}

		public IList<FireworksDrawPropConfig> GetAlbumConfigs(int group)
		{
			if (m_AlbumConfigs.TryGetValue(group, out List<FireworksDrawPropConfig> configs))
			{
				return configs;
			}

			// A group with no rows borrows group 0's list; if group 0 is also absent, an empty
			// array is returned rather than null.
			return m_AlbumConfigs.TryGetValue(0, out configs) ? configs : Array.Empty<FireworksDrawPropConfig>();
		}

		/// <summary>
		/// 获取翻牌组的奖励道具Id列表，无专属配置时回退默认组。
		/// </summary>
		public IReadOnlyList<int> GetRewardBoxItemIds(int group)
		{
			if (m_RewardBoxItemIds.TryGetValue(group, out IReadOnlyList<int> itemIds))
			{
				return itemIds;
			}

			return m_RewardBoxItemIds.TryGetValue(0, out itemIds) ? itemIds : Array.Empty<int>();
		}

		/// <summary>
		/// Falls back to group 0's total and then to 0, in the same way as the album lookup.
		/// </summary>
		public int GetTotalWeight(int group)
		{
			if (m_TotalWeights.TryGetValue(group, out int total))
			{
				return total;
			}

			return m_TotalWeights.TryGetValue(0, out total) ? total : 0;
		}

		/// <summary>
		/// Quality 0 draws across the whole group, using the base class lists together with this
		/// class's total. Any other quality looks up the guard pool by group * 10 + quality. Only
		/// quality-5 pools are built, so any other quality, or a group with no quality-5 rows,
		/// throws KeyNotFoundException from the dictionary indexer.
		/// </summary>
		public FireworksDrawPropConfig Select(int group, int quality, RandomX random)
		{
			if (quality == 0)
			{
				return (FireworksDrawPropConfig)GetConfigs(group)[random.Select(GetWeights(group), GetTotalWeight(group))];
			}

			int guardId = group * 10 + quality;
			List<FireworksDrawPropConfig> configs = m_GuardConfigs[guardId];
			List<int> weights = m_GuardWeights[guardId];
			return configs[random.Select(weights, m_GuardTotalWeights[guardId])];
		}

		public override void Validate()
		{
			base.Validate();
			foreach (IGrouping<int, FireworksDrawPropConfig> group in dict.Values.Cast<FireworksDrawPropConfig>()
			             .GroupBy(config => config.Group))
			{
				var cardGroup = FireworksDrawCardConfigCategory.Instance.GetConfigs(group.First().Group);
				// Counts hero cards per grade; index 0 stays unused, and grades outside 1..3 are
				// logged and not counted.
				var grades = new int[4];
				for (int i = 0; i < cardGroup.Count; i++)
				{
					FireworksDrawCardConfig card = cardGroup[i];
					int grade = card.Grade;
					if (grade is < 1 or > 3)
					{
						Log.Error($"花火英雄牌品阶无效：{card.Id}");
						continue;
					}

					grades[grade]++;
				}

				// The sums are long, so a group whose weights exceed int is caught by the check
				// after the loop instead of wrapping around.
				long totalWeight = 0;
				long guardWeight = 0;
				var numbers = new HashSet<int>();
				foreach (FireworksDrawPropConfig config in group)
				{
					// HashSet.Add returns false for a repeated No, so both non-positive and
					// duplicate numbers are logged.
					if (config.No <= 0 || !numbers.Add(config.No))
					{
						Log.Error($"花火翻牌组内编号无效或重复：{group.Key}/{config.No}，Id={config.Id}");
					}

					totalWeight += config.Weight;
					if (config.Quality == 5)
					{
						guardWeight += config.Weight;
					}

					List<BonusInfo> bonuses = config.GetBonusInfos();
					if (config.Weight < 0 || bonuses.Count is < 1 or > 2)
					{
						Log.Error($"花火翻牌奖励项数或权重无效：{config.Id}");
					}

					for (int i = 0; i < bonuses.Count; i++)
					{
						if (bonuses[i].Amount <= 0 || ItemConfigCategory.Instance.Get(bonuses[i].ClassId) == null)
						{
							Log.Error($"花火翻牌奖励无效：{config.Id}/{i + 1}");
						}
					}

					if (config.Quality is < 1 or > 5 || config.FlipValue < 0)
					{
						Log.Error($"花火翻牌品质或翻牌值无效：{config.Id}");
					}

					// Shape 1 skips the grade check; every other shape needs a grade in 1..3.
					if (config.Shape is < 1 or > 5 ||
					    (config.Shape != 1 &&
					     config.Grade is < 1 or > 3))
					{
						Log.Error($"花火翻牌结构或品阶无效：{config.Id}");
						continue;
					}

					// Each shape needs enough cards. Different needs at least 4 cards in the pool
					// and TwoPairs at least 2 of the row's grade. The rest need at least one card
					// of that grade, plus 3 cards in the pool for shape 2, 2 for shape 4 and 1
					// otherwise.
					bool supported = (FireworksDrawShape)config.Shape switch
					{
						FireworksDrawShape.Different => cardGroup.Count >= 4,
						FireworksDrawShape.TwoPairs => grades[config.Grade] >= 2,
						_ => grades[config.Grade] > 0 &&
						     cardGroup.Count >= (config.Shape == 2
							     ? 3
							     : config.Shape == 4
								     ? 2
								     : 1),
					};
					if (!supported)
					{
						Log.Error($"花火英雄牌池无法生成牌型：{config.Id}");
					}
				}

				if (totalWeight is <= 0 or > int.MaxValue)
				{
					Log.Error($"花火翻牌总权重无效：{group.Key}");
				}

				// The quality-5 pool must have a positive total, since Select draws from it with
				// that total.
				if (guardWeight <= 0)
				{
					Log.Error($"花火翻牌S保底池没有有效权重：{group.Key}");
				}
			}
		}

		public override Type ConfigType
		{
			get { return typeof (FireworksDrawPropConfig); }
		}

		public override string ConfigFile
		{
			get { return @"Theme/FireworksDrawPropConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
