/*
 * Indexes link attribute rows by UnitForce and then by Quality. OnInitialized builds the nested
 * map after the base load. The getters read from it, and EndInit publishes the static Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(AppType.Client | AppType.Server | AppType.ToolsOnline)]
	public class SpiritRealmLinkAttrConfigCategory: ACategory<SpiritRealmLinkAttrConfig>
	{
		private Dictionary<UnitForce, Dictionary<int, SpiritRealmLinkAttrConfig>> m_Groups;

		public static SpiritRealmLinkAttrConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();

			m_Groups = new Dictionary<UnitForce, Dictionary<int, SpiritRealmLinkAttrConfig>>();

			foreach (var config in dict.Values)
			{
				if (!m_Groups.TryGetValue(config.UnitForce, out Dictionary<int, SpiritRealmLinkAttrConfig> groups))
				{
					groups = new Dictionary<int, SpiritRealmLinkAttrConfig>();
					m_Groups.Add(config.UnitForce, groups);
				}
				// Dictionary.Add throws if two rows share both UnitForce and Quality, so each such
				// pair must be unique in the data.
				groups.Add(config.Quality, config);
			}
		}

		public SpiritRealmLinkAttrConfig GetConfig(UnitForce unitForce, int quality) => CollectionHelper.Get(m_Groups, unitForce, quality);

		/// <summary>
		/// Builds a new list of the UnitForce keys on each call.
		/// </summary>
		public List<UnitForce> GetGroups() => m_Groups.Keys.ToList();

		/// <summary>
		/// Returns null for an unknown UnitForce. Otherwise it returns a new list of that force's
		/// rows, so changing the list does not touch the index.
		/// </summary>
		public List<SpiritRealmLinkAttrConfig> GetConfigs(UnitForce unitForce)
		{
			if (!m_Groups.TryGetValue(unitForce, out var configs))
				return null;
			return configs.Values.ToList();
		}

		public override Type ConfigType => typeof(SpiritRealmLinkAttrConfig);
		public override string ConfigFile => "Unit/SpiritRealmLinkAttrConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
