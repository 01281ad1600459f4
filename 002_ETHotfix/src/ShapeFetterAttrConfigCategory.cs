/*
 * Loads the fetter-attribute table and, once it is loaded, builds one ShapeFetterAttrGroupConfig
 * per Group, each ordered by Level. Lookups take a group and a 1-based level. GetFetterLevel joins
 * this index with ShapeFetterConfigCategory and a shape lookup to find the highest level a player
 * has unlocked. Instance is set in EndInit, after loading.
 */
using System;
using System.Collections.Generic;

namespace ETHotfix
{
	[ETModel.Config(unchecked((int) 0xC0000100))]
	public class ShapeFetterAttrConfigCategory : ETModel.ACategory<ShapeFetterAttrConfig>
	{
		private Dictionary<int, ShapeFetterAttrGroupConfig> m_Groups;
        
		public static ShapeFetterAttrConfigCategory Instance;

		/// <summary>
		/// The first row of a group creates it and later rows are appended. Sorting runs only once,
		/// after all rows are in, so Configs[level - 1] matches Level when levels run 1, 2, 3 with
		/// no gaps.
		/// </summary>
		protected override void OnInitialized()
		{
			base.OnInitialized();
			
			m_Groups = new Dictionary<int, ShapeFetterAttrGroupConfig>();
			dict.Foreach(key => {
				var cfg = dict[key];
				if (m_Groups.ContainsKey(cfg.Group) == false) {
					var groupCfg = ShapeFetterAttrGroupConfig.Create(cfg);
					m_Groups.Add(cfg.Group, groupCfg);
				}
				else {
					m_Groups[cfg.Group].AddConfig(cfg);
				}
			});

			m_Groups.Foreach(key => {
				m_Groups[key].SortConfigs();
			});
		}

		public ShapeFetterAttrGroupConfig GetGroupAttrs(int group)
		{
			if (m_Groups.TryGetValue(group, out var attr)) {
				return attr;
			}

			return null;
		}

		public ShapeFetterAttrConfig GetConfig(int group, int level)
		{
			var cfg = GetGroupAttrs(group);
			if (cfg == null) {
				ETModel.Log.Error($"not exist attr group config : {group}-{level}");
				return null;
			}

			// Expects level in 1..Configs.Count, because the index is used directly.
			return cfg.Configs[level - 1];
		}
		
		public int GetGroupMaxLevel(int group)
		{
			if (m_Groups.TryGetValue(group, out var attr)) {
				return attr.Configs.Count;
			}

			return 0;
		}

		public int GetFetterLevel(ETModel.Player player, int data) => GetFetterLevel(player.ShapeContainer.Get, data);
		/// <summary>
		/// The value in data is used both as the fetter id and as the attribute group id. The
		/// lowest star among the fetter's shapes decides the result, and a shape the player does
		/// not own counts as -1.
		/// </summary>
		public int GetFetterLevel(Func<int, ETModel.ShapeEns> shapeFunc, int data)
		{
			var level = int.MaxValue;
			var fetter = ShapeFetterConfigCategory.Instance.Get(data);
			for (int i = 0, len = fetter.Shapes.Length; i < len; i++) {
				var ens = shapeFunc(fetter.Shapes[i]);
				// Example: the player's shapes have stars 3 and 5, so level becomes 3. If the
				// fetter lists no shapes, level stays int.MaxValue and every row qualifies.
				level = Math.Min(ens?.Star ?? -1, level);
			}

			int star = 0;
			// Walks the rows in level order and keeps the Level of the last row whose Star is met.
			// With Star values 0, 2 and 4 and level 3, the result is 2. If no row qualifies, the
			// result is 0.
			for (int i = 0, len = ShapeFetterAttrConfigCategory.Instance.GetGroupAttrs(data).Configs.Count; i < len; i++) {
				var attrCfg = ShapeFetterAttrConfigCategory.Instance.GetConfig(data, i + 1);
				if (level >= attrCfg.Star) {
					star = attrCfg.Level;
				}
			}
			return star;
		}

		public override Type ConfigType => typeof(ShapeFetterAttrConfig);

		public override string ConfigFile => "Attr/ShapeFetterAttrConfig";

		/// <summary>
		/// Instance is published only after base.EndInit, so callers see a fully loaded category.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();

			Instance = this;
		}
	}
}
