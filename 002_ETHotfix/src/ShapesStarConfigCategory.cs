/*
 * Loads star rows and lists them per Group. A star number is a position in that list, not the
 * row's Star field, so GetConfig(group, 0) is the first row. GetMaxStar is the row count minus
 * one, and 0 for an unknown group.
 */
using System;
using System.Collections.Generic;

namespace ETHotfix
{
	[ETModel.Config(unchecked((int) 0xC0000100))]
	public class ShapesStarConfigCategory : ETModel.ACategory<ShapesStarConfig>
	{
		private Dictionary<int, List<ShapesStarConfig>> m_StarAttrs;
		
		public static ShapesStarConfigCategory Instance;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			
			// Rows are appended in the order dict.Foreach yields them and are never sorted, so
			// list position equals star only if rows arrive ordered from 0 with no gaps.
			m_StarAttrs = new Dictionary<int, List<ShapesStarConfig>>();
			dict.Foreach(key => {
				var cfg = dict[key];
				if (m_StarAttrs.ContainsKey(cfg.Group) == false) {
					m_StarAttrs.Add(cfg.Group, new List<ShapesStarConfig>());
				}

				m_StarAttrs[cfg.Group].Add(cfg);
			});
		}

		public ShapesStarConfig GetConfig(int group, int star)
		{
			if (m_StarAttrs.TryGetValue(group, out var cfgs)) {
				// A star at or beyond the row count returns null instead of throwing.
				return cfgs.Count > star ? cfgs[star] : null;
			}

			return null;
		}
		
		public List<ShapesStarConfig> GetConfigs(int group)
		{
			if (m_StarAttrs.TryGetValue(group, out var cfgs)) {
				return cfgs;
			}

			return null;
		}
		
		/// <summary>
		/// Example: 6 rows give a max star of 5. An unknown group gives 0, the same as a group with
		/// one row.
		/// </summary>
		public int GetMaxStar(int group)
		{
			var cfgs = GetConfigs(group);
			if (cfgs == null) {
				return 0;
			}

			return cfgs.Count - 1;
		}

		public override Type ConfigType => typeof(ShapesStarConfig);

		public override string ConfigFile => "Shape/ShapesStarConfig";

		public override void EndInit()
		{
			base.EndInit();

			Instance = this;
		}
	}
}
