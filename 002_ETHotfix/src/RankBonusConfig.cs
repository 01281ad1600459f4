/*
 * Maps ranks to bonus rows. Each RankBonusConfig covers ranks from Max up to Min, and a Min of 0
 * leaves the range open-ended. The base category returns the first row in dictionary order whose
 * range contains the rank and ignores group. The grouped subclass indexes rows by Group and then
 * Id, searches only the requested group, and returns null for an unknown group.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 排行榜
	/// </summary>
	public abstract class RankGroupBonusConfigCategory : RankBonusConfigCategory
	{
		protected Dictionary<int, Dictionary<int, RankBonusConfig>> m_GroupBonus;
		
		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_GroupBonus = new Dictionary<int, Dictionary<int, RankBonusConfig>>();
			foreach (var config in dict.Values)
			{
				m_GroupBonus.Add(config.Group, config.Id,config);
			}
		}

		public override RankBonusConfig GetRankBonus(int group, int rank)
		{
			if (m_GroupBonus.TryGetValue(group, out var bonuses))
			{
				foreach (var value in bonuses)
				{
					if (value.Value.IsInRange(rank))
					{
						return value.Value;
					}
				}
			}
			return null;
		}

		public override ICollection<RankBonusConfig> GetBonusConfigs(int group)
		{
			if (m_GroupBonus.TryGetValue(group, out var bonuses))
				return bonuses.Values;
			return null;
		}
		
		public override bool IsSupport(int group)
		{
			// Until OnInitialized builds the index, m_GroupBonus is null and every group reports
			// unsupported.
			return m_GroupBonus?.ContainsKey(group)??false;
		}
	}

	/// <summary>
	/// 排行榜
	/// </summary>
	public abstract class RankBonusConfigCategory : ACategory<RankBonusConfig>
	{
		public virtual bool IsSupport(int group)
		{
			return true;
		}
		
		public RankBonusConfig GetRankBonus(int rank)
		{
			// If ranges overlap, the first match in enumeration order wins.
			foreach (var config in dict)
			{
				if (config.Value.IsInRange(rank))
				{
					return config.Value;
				}
			}
			return null;
		}

		public virtual RankBonusConfig GetRankBonus(int group, int rank)
		{
			return GetRankBonus(rank);
		}

		public virtual ICollection<RankBonusConfig> GetBonusConfigs(int group = 0)
		{
			return Values;
		}
	}

	/// <summary>
	/// 排行榜
	/// </summary>
	public class RankBonusConfig : AServerBonusConfig
	{
		protected int m_Level;
		protected int[] m_Range;
		
		#region Virtual
		public virtual int Max { get; protected set; }
		public virtual int Min { get; protected set; }
		public virtual int Group { get; protected set; }
		#endregion

		public int[] Range
		{
			get { return m_Range; }
		}

		public int Level
		{
			get
			{
				Initialize();
				return m_Level;
			}
		}

		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Range = new int[2];
			m_Range[0] = Max;
			m_Range[1] = Min;
			// Level copies Max, the lower bound of the range.
			m_Level = Max;
		}

		public bool IsInRange(int rank)
		{
			Initialize();
			// For example, Max 4 with Min 10 covers ranks 4 to 10, and Max 11 with Min 0 covers 11
			// and above.
			return rank >= m_Range[0] && (rank <= m_Range[1] || m_Range[1] == 0);
		}

		public int GetLower()
		{
			Initialize();
			return m_Range[0];
		}

		public int GetUpper()
		{
			Initialize();
			return m_Range[1];
		}
	}
}
