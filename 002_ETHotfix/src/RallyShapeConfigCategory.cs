/*
 * Indexes shape rows by Group and then by No, and falls back to group 0 when a requested group has
 * no rows. EndInit exposes the category as Instance.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class RallyShapeConfigCategory : ACategory<RallyShapeConfig>
	{
		private Dictionary<int, Dictionary<int, RallyShapeConfig>> m_Groups;
		
		public static RallyShapeConfigCategory Instance;


		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Groups = new Dictionary<int, Dictionary<int, RallyShapeConfig>>();

			foreach (var config in dict.Values)
			{
				m_Groups.Add(config.Group, config.No, config);
			}
		}
		
		public RallyShapeConfig GetConfig(int group, int no)
		{
			return GetConfigs(group).GetValue(no);
		}

		public Dictionary<int, RallyShapeConfig> GetConfigs(int group)
		{
			if (m_Groups.TryGetValue(group, out var groups))
				return groups;
			// For example, GetConfig(7, 2) with no group 7 returns row No 2 of group 0.
			return m_Groups.GetValue(0);
		}

		public override Type ConfigType
		{
			get { return typeof(RallyShapeConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/RallyShapeConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
