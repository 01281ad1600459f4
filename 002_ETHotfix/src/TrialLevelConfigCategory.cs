/*
 * Keeps trial level rows in load order and maps a power value to one of them.
 */
using System.Collections.Generic;

namespace ETHotfix
{
	using ETModel;

	[Config(-1073741568)]
	public class TrialLevelConfigCategory: ACategory<TrialLevelConfig>
	{
		private List<TrialLevelConfig> m_Configs;

		public static TrialLevelConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Configs = new List<TrialLevelConfig>();
			dict.Foreach((key) =>
			{
				m_Configs.Add(dict[key]);
			});
		}

		public TrialLevelConfig GetConfig(long power)
		{
			for (int i = 0, max = m_Configs.Count; i < max; i++)
			{
				// The first row whose MaxPower exceeds power wins: with MaxPower 1000 and 5000,
				// power 1000 picks the second row.
				if (power < m_Configs[i].MaxPower)
				{
					return m_Configs[i];
				}
			}
			
			// Powers past every MaxPower get the last row; at least one row must be loaded for
			// this index to exist.
			return m_Configs[m_Configs.Count - 1];
		}

		public override System.Type ConfigType
		{
			get
			{
				return typeof(TrialLevelConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "TrialLevelConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
