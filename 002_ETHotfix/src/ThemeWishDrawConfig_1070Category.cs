/*
 * Registers the ThemeWishDrawConfig_1070 table path and row type, and publishes the category
 * through Instance once base.EndInit has run.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class ThemeWishDrawConfig_1070Category : ThemeConfigCategory
	{
		public static ThemeWishDrawConfig_1070Category Instance;
		
		public override Type ConfigType { get { return typeof(ThemeWishDrawConfig_1070); } }
		
		public override string ConfigFile { get { return "Theme/ThemeWishDrawConfig_1070"; } }
		
		public override void EndInit()
		{
			base.EndInit();
			
			Instance = this;
		}		
	}
}
