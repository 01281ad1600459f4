/*
 * Groups fireworks draw card rows by Group and precomputes, for each group, the draw order and the
 * same-grade combinations. OnInitialized clears and rebuilds four caches and sorts each group by
 * No and then Id, so the candidate array, the per-grade id lists and the per-grade pairs all
 * follow that order. The getters return the cached lists directly, or an empty array for an
 * unknown group or grade. Validate checks that No values are positive and unique within each
 * group.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Theme/FireworksDrawCardConfig
	/// </summary>
	[Config(-1073741568)]
	public class FireworksDrawCardConfigCategory : ACategory<FireworksDrawCardConfig>
	{
		public static FireworksDrawCardConfigCategory Instance;
		private readonly Dictionary<int, List<FireworksDrawCardConfig>> m_Groups = new();
		private readonly Dictionary<int, int[]> m_Candidates = new();
		private readonly Dictionary<int, Dictionary<int, List<int>>> m_GradeCandidates = new();
		private readonly Dictionary<int, Dictionary<int, List<(int, int)>>> m_Pairs = new();

		protected override void OnInitialized()
		{
			base.OnInitialized();
			// Clearing first makes a repeat initialization rebuild from scratch instead of failing
			// on duplicate keys in the Add calls below.
			m_Groups.Clear();
			m_Candidates.Clear();
			m_GradeCandidates.Clear();
			m_Pairs.Clear();

			foreach (var config in dict.Values)
			{
				if (!m_Groups.TryGetValue(config.Group, out var group))
				{
					group = new List<FireworksDrawCardConfig>();
					m_Groups.Add(config.Group, group);
				}

				group.Add(config);
			}

			foreach (var pair in m_Groups)
			{
				List<FireworksDrawCardConfig> group = pair.Value;
				// Ties on No fall back to Id, so the order stays fixed even when Validate would
				// report duplicate numbers.
				group.Sort((left, right) =>
				{
					int order = left.No.CompareTo(right.No);
					return order == 0 ? left.Id.CompareTo(right.Id) : order;
				});

				int[] candidates = new int[group.Count];
				Dictionary<int, List<int>> grades = new();
				Dictionary<int, List<(int, int)>> pairs = new();
				m_GradeCandidates.Add(pair.Key, grades);
				m_Pairs.Add(pair.Key, pairs);

				for (int i = 0; i < group.Count; i++)
				{
					FireworksDrawCardConfig left = group[i];
					candidates[i] = left.Id;

					if (!grades.TryGetValue(left.Grade, out List<int> sameGrade))
					{
						sameGrade = new List<int>();
						grades.Add(left.Grade, sameGrade);
					}

					sameGrade.Add(left.Id);

					// Pairs each row with every later row of the same grade, so a grade with n
					// rows gives n(n-1)/2 pairs. For example, ids 10 (No 1, grade 2), 11 (No 2,
					// grade 2) and 12 (No 3, grade 3) give candidates [10, 11, 12], grades {2:
					// [10, 11], 3: [12]} and pairs {2: [(10, 11)]}.
					for (int j = i + 1; j < group.Count; j++)
					{
						var right = group[j];
						if (left.Grade != right.Grade)
						{
							continue;
						}

						int grade = left.Grade;
						if (!pairs.TryGetValue(grade, out List<(int, int)> pairList))
						{
							pairList = new List<(int, int)>();
							pairs.Add(grade, pairList);
						}

						pairList.Add((left.Id, right.Id));
					}
				}

				m_Candidates.Add(pair.Key, candidates);
			}
		}

		/// <summary>
		/// A found group returns the cached list itself, so changes made by a caller alter the
		/// cache. A miss returns a read-only empty array.
		/// </summary>
		public IList<FireworksDrawCardConfig> GetConfigs(int group)
		{
			return m_Groups.TryGetValue(group, out var configs) ? configs : Array.Empty<FireworksDrawCardConfig>();
		}

		public IList<int> GetCandidates(int group)
		{
			return m_Candidates.TryGetValue(group, out var candidates) ? candidates : Array.Empty<int>();
		}

		public IList<int> GetGradeCandidates(int group, int grade)
		{
			return m_GradeCandidates.TryGetValue(group, out var grades) && grades.TryGetValue(grade, out var values) ? values : Array.Empty<int>();
		}

		public IList<(int, int)> GetPairs(int group, int grade)
		{
			return m_Pairs.TryGetValue(group, out var pairsByGrade) && pairsByGrade.TryGetValue(grade, out var values) ? values : Array.Empty<(int, int)>();
		}

		/// <summary>
		/// Scans the sorted group and returns the first row with that No, or null when none
		/// matches.
		/// </summary>
		public FireworksDrawCardConfig GetConfig(int group, int no)
		{
			IList<FireworksDrawCardConfig> configs = GetConfigs(group);
			for (int i = 0; i < configs.Count; i++)
			{
				if (configs[i].No == no)
				{
					return configs[i];
				}
			}

			return null;
		}

		public override void Validate()
		{
			base.Validate();

			foreach (var group in m_Groups)
			{
				var nos = new HashSet<int>();
				foreach (var config in group.Value)
				{
					// Each row with a zero or negative No, or a No already seen in its group, is
					// logged rather than thrown.
					if (config.No <= 0 || !nos.Add(config.No))
					{
						Log.Error($"花火英雄牌组内编号须为正且唯一：Group={group.Key}, No={config.No}, Id={config.Id}");
					}
				}
			}
		}

		public override Type ConfigType { get { return typeof(FireworksDrawCardConfig); } }

		public override string ConfigFile { get { return "Theme/FireworksDrawCardConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
