/*
 * Gathers the rows of one fetter-attribute group. Create starts the list with one row, AddConfig
 * appends more, and SortConfigs orders them by a score built only from Level so that list position
 * can stand for level.
 */
using System.Collections.Generic;

namespace ETHotfix
{
	// 存储某属性组的配置
	public class ShapeFetterAttrGroupConfig
	{
		public List<ShapeFetterAttrConfig> Configs;
		
		public static ShapeFetterAttrGroupConfig Create(ShapeFetterAttrConfig cfg)
		{
			var groupCfg = new ShapeFetterAttrGroupConfig();
			groupCfg.Configs = new List<ShapeFetterAttrConfig>();
			groupCfg.AddConfig(cfg);
			return groupCfg;
		}

		public void AddConfig(ShapeFetterAttrConfig cfg)
		{
			Configs.Add(cfg);
		}

		public void SortConfigs()
		{
			ETModel.SortHelper.SortQ(Configs, GetScore, true);
		}

		public List<AttrInfo> GetAttr(int level)
		{
			// Level 0 or below is clamped to the first row, so GetAttr(0) and GetAttr(1) both read
			// Configs[0]. Levels above the count are not clamped.
			level = level > 0 ? level - 1 : 0;
			return Configs[level].GetAttrs();
		}

		private ulong GetScore(ShapeFetterAttrConfig cfg)
		{
			ulong score = 0;
			ETModel.SortHelper.SetSortValueBits(ref score, 0, 10, cfg.Level, false);
			return score;
		}
	}
}
