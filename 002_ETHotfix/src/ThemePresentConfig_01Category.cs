/*
 * Binds the table file "Theme/ThemePresentConfig_01" to the row type ThemePresentConfig_01. The
 * category is exposed through Instance once base.EndInit has run.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]   
	public class ThemePresentConfig_01Category : ThemeConfigCategory
	{
	    public static ThemePresentConfig_01Category Instance;
		public override Type ConfigType { get { return typeof(ThemePresentConfig_01); } }
		public override string ConfigFile { get { return "Theme/ThemePresentConfig_01"; } }
	    public override void EndInit()
	    {
	        base.EndInit();
	        Instance = this;
	    }
	}
}
