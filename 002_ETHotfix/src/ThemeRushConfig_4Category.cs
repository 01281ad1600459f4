/*
 * Uses Theme/ThemeRushConfig_4 as the source for ThemeRushConfig_4 rows; Instance is assigned only
 * after base.EndInit has finished.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config]
	public class ThemeRushConfig_4Category : ThemeConfigCategory
	{
		public static ThemeRushConfig_4Category Instance;
		
		public override Type ConfigType { get { return typeof (ThemeRushConfig_4); } }
		public override string ConfigFile { get { return "Theme/ThemeRushConfig_4"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
