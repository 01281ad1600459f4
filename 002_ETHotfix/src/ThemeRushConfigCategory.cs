/*
 * Binds ThemeRushConfig rows to Theme/ThemeRushConfig under the theme category base and publishes
 * the category as Instance after base.EndInit.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config]
	public class ThemeRushConfigCategory : ThemeConfigCategory
	{
		public static ThemeRushConfigCategory Instance;
		
		public override Type ConfigType { get { return typeof (ThemeRushConfig); } }
		public override string ConfigFile { get { return "Theme/ThemeRushConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
