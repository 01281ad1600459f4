/*
 * Picks a level row for a power value by scanning the rows' MaxPower caps in list order.
 */
using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(LoadType.File)]
	public partial class LegionWarLevelConfigCategory : ACategory<LegionWarLevelConfig>
	{
		private List<LegionWarLevelConfig> m_Configs;
		public static LegionWarLevelConfigCategory Instance;
		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Configs = new List<LegionWarLevelConfig>();
			dict.Foreach(key =>
			{
				m_Configs.Add(dict[key]);
			});
		}
		public LegionWarLevelConfig GetConfig(long power)
		{
			// Returns the first row whose MaxPower is above power, which assumes the rows are
			// ordered by rising MaxPower. With caps 1000 and 5000, power 999 picks the first row,
			// 1000 the second and 9000 falls back to the last. With no rows, Count - 1 is -1 and
			// the index throws.
			for (int i = 0, t = m_Configs.Count; i < t; i++)
			{
				if (power < m_Configs[i].MaxPower)
				{
					return m_Configs[i];
				}
			}
			return m_Configs[m_Configs.Count - 1];
		}
		public override Type ConfigType { get { return (typeof(LegionWarLevelConfig)); } }
		public override string ConfigFile { get { return "Legion/LegionWarLevelConfig"; } }
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
