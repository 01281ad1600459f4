/*
 * Loads the hero gift unit table and, in OnInitialized, builds m_Groups, a two-level map from
 * Group to Hero to row, which Exists, GetConfig and GetConfigs answer from.
 */
using System;
using ETModel;
using System.Collections.Generic;
namespace ETHotfix
{
	[Config(-1073741568)]
	public class HeroBoostGiftUnitConfigCategory: ACategory<HeroBoostGiftUnitConfig>
	{
		private Dictionary<int, Dictionary<int, HeroBoostGiftUnitConfig>> m_Groups;
		public static HeroBoostGiftUnitConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_Groups = new Dictionary<int, Dictionary<int, HeroBoostGiftUnitConfig>>();
			foreach (var cfg in dict.Values)
			{
				if (!m_Groups.TryGetValue(cfg.Group, out var dic))
				{
					dic = new Dictionary<int, HeroBoostGiftUnitConfig>();
					m_Groups.Add(cfg.Group, dic);
				}
				// Dictionary.Add throws if two rows share both Group and Hero, so each hero may
				// appear once per group.
				dic.Add(cfg.Hero, cfg);
			}
		}

		public bool Exists(int group, int classId)
		{
			if (!m_Groups.TryGetValue(group, out var dic))
			{
				return false;
			}
			return dic.ContainsKey(classId);
		}

		public HeroBoostGiftUnitConfig GetConfig(int group, int classId)
		{
			if (!m_Groups.TryGetValue(group, out var dic))
			{
				return null;
			}
			return dic.GetValue(classId);
		}

		/// <summary>
		/// Returns the stored inner dictionary, not a copy, or null for an unknown group; the
		/// classId arguments above are matched against Hero keys.
		/// </summary>
		public Dictionary<int, HeroBoostGiftUnitConfig> GetConfigs(int group)
		{
			if (!m_Groups.TryGetValue(group, out var dic))
			{
				return null;
			}
			return dic;
		}

		public override Type ConfigType
		{
			get
			{
				return typeof(HeroBoostGiftUnitConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/HeroBoostGiftUnitConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
