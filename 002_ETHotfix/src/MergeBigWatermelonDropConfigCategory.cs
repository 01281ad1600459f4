/*
 * Groups watermelon drop rows by level and makes a weighted, repeatable choice of the tier to
 * drop. `OnInitialized` groups rows by `Level` and sorts each group by `Id`, so iteration order is
 * fixed. `PickDropTier` keeps rows with positive `Weight` whose `MinMergedTier`–`MaxMergedTier`
 * range contains `maxMergedTier`. It then rolls a number from `NextDropRoll` and walks those rows,
 * subtracting weights until the roll is used up. The same seed, level, tier and drop index always
 * give the same tier.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class MergeBigWatermelonDropConfigCategory: ACategory<MergeBigWatermelonDropConfig>
	{
		private Dictionary<int, List<MergeBigWatermelonDropConfig>> m_LevelConfigs;
		public static MergeBigWatermelonDropConfigCategory Instance;
		
		protected override void OnInitialized()
		{
			base.OnInitialized();

			m_LevelConfigs = new Dictionary<int, List<MergeBigWatermelonDropConfig>>();

			dict.Foreach((_, value) =>
			{
				if (!m_LevelConfigs.ContainsKey(value.Level))
				{
					m_LevelConfigs.Add(value.Level, new List<MergeBigWatermelonDropConfig>());
				}

				m_LevelConfigs[value.Level].Add(value);
			});

			foreach (var list in m_LevelConfigs.Values)
			{
				// Sorting by `Id` fixes the walk order, so a given roll maps to the same row
				// whatever order the rows were loaded in.
				list.Sort((a, b) => a.Id.CompareTo(b.Id));
			}
		}

		public List<MergeBigWatermelonDropConfig> GetConfigs(int level)
		{
			if (m_LevelConfigs.ContainsKey(level))
			{
				return m_LevelConfigs[level];
			}
			return null;
		}

		/// <summary>
		/// Returns 0 when the level has no rows, no row is eligible, or the walk ends without a
		/// pick.
		/// </summary>
		public int PickDropTier(int level, int maxMergedTier, long seed, int dropIndex)
		{
			var configs = GetConfigs(level);
			if (configs == null)
			{
				return 0;
			}

			int totalWeight = 0;
			for (int i = 0, count = configs.Count; i < count; i++)
			{
				var config = configs[i];
				if (config.Weight <= 0)
				{
					continue;
				}

				if (maxMergedTier < config.MinMergedTier || maxMergedTier > config.MaxMergedTier)
				{
					continue;
				}

				totalWeight += config.Weight;
			}

			if (totalWeight <= 0)
			{
				return 0;
			}

			// The roll lands in 1..`totalWeight`. With eligible weights 3 and 5, total 8: a hash
			// giving 4 mod 8 makes roll 5. Subtracting 3 leaves 2, subtracting 5 leaves -3, so the
			// second row's `DropTier` is returned.
			int roll = (int)(NextDropRoll(seed, level, maxMergedTier, dropIndex) % (uint)totalWeight) + 1;
			for (int i = 0, count = configs.Count; i < count; i++)
			{
				var config = configs[i];
				if (config.Weight <= 0)
				{
					continue;
				}

				// Must use the same filter as the totals loop, or the roll could run past every
				// row.
				if (maxMergedTier < config.MinMergedTier || maxMergedTier > config.MaxMergedTier)
				{
					continue;
				}

				roll -= config.Weight;
				if (roll <= 0)
				{
					return config.DropTier;
				}
			}

			return 0;
		}

		/// <summary>
		/// Mixes the seed with level, tier and `dropIndex + 1` through multiply and xor-shift
		/// steps. `unchecked` lets the 64-bit products wrap instead of throwing, and the final fold
		/// keeps 32 bits.
		/// </summary>
		private static uint NextDropRoll(long seed, int level, int maxMergedTier, int dropIndex)
		{
			unchecked
			{
				ulong state = (ulong)seed;
				state ^= ((ulong)(uint)level + 0x9E3779B97F4A7C15UL) * 0xBF58476D1CE4E5B9UL;
				state ^= ((ulong)(uint)maxMergedTier + 0x94D049BB133111EBUL) * 0x9E3779B97F4A7C15UL;
				state ^= ((ulong)(uint)(dropIndex + 1) + 0xBF58476D1CE4E5B9UL) * 0x94D049BB133111EBUL;

				state = (state ^ (state >> 30)) * 0xBF58476D1CE4E5B9UL;
				state = (state ^ (state >> 27)) * 0x94D049BB133111EBUL;
				state ^= state >> 31;

				return (uint)(state ^ (state >> 32));
			}
		}

		public override Type ConfigType => typeof(MergeBigWatermelonDropConfig);

		public override string ConfigFile => "Theme/MergeBigWatermelonDropConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
