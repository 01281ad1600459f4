/*
 * Loads the level table and, when OnInitialized runs, builds m_Dictionary from Group values to
 * lists of rows so GetConfigs can answer by group; the static Instance is set when EndInit runs.
 */
using System;
using ETModel;
using System.Collections.Generic;
namespace ETHotfix
{
	[Config(-1073741568)]
	public class HalloweenBubbleLevelConfigCategory: ACategory<HalloweenBubbleLevelConfig>
	{
		
		private Dictionary<int, List<HalloweenBubbleLevelConfig>> m_Dictionary;

		public static HalloweenBubbleLevelConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();

			m_Dictionary = new Dictionary<int, List<HalloweenBubbleLevelConfig>>();

			dict.Foreach(delegate(int key, HalloweenBubbleLevelConfig value)
			{
				if (!m_Dictionary.ContainsKey(value.Group))
				{
					m_Dictionary.Add(value.Group, new List<HalloweenBubbleLevelConfig>());
				}
				
				m_Dictionary.Add(value.Group,value);
			});
		}


		/// <summary>
		/// The argument is matched against Group keys; an unknown group returns null rather than an
		/// empty list, and a found list is the stored one, not a copy.
		/// </summary>
		public List<HalloweenBubbleLevelConfig> GetConfigs(int level)
		{
			if (m_Dictionary.ContainsKey(level))
			{
				return m_Dictionary[level];
			}
			
			return null;
		}

		public override Type ConfigType
		{
			get
			{
				return typeof(HalloweenBubbleLevelConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/HalloweenBubbleLevelConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
