/*
 * Binds the table file "Theme/ThemePresentConfig_05" to the row type ThemePresentConfig_05.
 * Instance is published only after base.EndInit returns, and each later EndInit call overwrites
 * it.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]   
	public class ThemePresentConfig_05Category : ThemeConfigCategory
	{
	    public static ThemePresentConfig_05Category Instance;
		public override Type ConfigType { get { return typeof(ThemePresentConfig_05); } }
		public override string ConfigFile { get { return "Theme/ThemePresentConfig_05"; } }
	    public override void EndInit()
	    {
	        base.EndInit();
	        Instance = this;
	    }
	}
}
