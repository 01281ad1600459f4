/*
 * Binds "Theme/ThemePresentConfig_04" to the row type ThemePresentConfig_04. Instance is set once
 * base.EndInit has finished, and a later EndInit call replaces it.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]   
	public class ThemePresentConfig_04Category : ThemeConfigCategory
	{
	    public static ThemePresentConfig_04Category Instance;
		public override Type ConfigType { get { return typeof(ThemePresentConfig_04); } }
		public override string ConfigFile { get { return "Theme/ThemePresentConfig_04"; } }
	    public override void EndInit()
	    {
	        base.EndInit();
	        Instance = this;
	    }
	}
}
