/*
 * Indexes star rows twice, first by Group and then by Star, so finding a point's row for a star
 * count takes one nested lookup.
 */
using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(LoadType.File)]
	public partial class LegionWarStarConfigCategory : ACategory<LegionWarStarConfig>
	{
		private Dictionary<int, Dictionary<int, LegionWarStarConfig>>   m_Groups;
		public static LegionWarStarConfigCategory Instance;
		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Groups = new Dictionary<int, Dictionary<int, LegionWarStarConfig>>();
			foreach (LegionWarStarConfig config in dict.Values)
			{
				if (!m_Groups.TryGetValue(config.Group, out Dictionary<int, LegionWarStarConfig> map))
				{
					map = new Dictionary<int, LegionWarStarConfig>();
					m_Groups.Add(config.Group, map);
				}
				// Dictionary.Add throws ArgumentException if one Group lists the same Star twice.
				map.Add(config.Star, config);
			}
		}
		public LegionWarStarConfig GetConfig(int pointId, int star)
		{
			return m_Groups.Get(pointId, star);
		}
		public int GetMaxStar(int pointId)
		{
			if (!m_Groups.TryGetValue(pointId, out Dictionary<int, LegionWarStarConfig> map))
			{
				return 0;
			}
			// pointId is matched against Group, and an unknown one gives 0. Count - 1 equals the
			// top star only when a group's stars run 0, 1, 2 and so on without gaps; for example,
			// stars 0 to 3 give 3.
			return map.Count - 1;
		}
		public override Type ConfigType { get { return (typeof(LegionWarStarConfig)); } }
		public override string ConfigFile { get { return "Legion/LegionWarStarConfig"; } }
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
