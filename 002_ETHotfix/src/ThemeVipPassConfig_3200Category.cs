/*
 * Registers the "Theme/ThemeVipPassConfig_3200" pass table, built as ThemeVipPassConfig_3200 rows,
 * and publishes the category as the static Instance once base EndInit returns.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(ETModel.ConfigType.Bundle)]
	public class ThemeVipPassConfig_3200Category : ThemeConfigCategory
	{
		public static ThemeVipPassConfig_3200Category Instance;
		
		public override Type ConfigType { get { return typeof(ThemeVipPassConfig_3200); } }
		public override string ConfigFile { get {return "Theme/ThemeVipPassConfig_3200" ;} }
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
