/*
 * Binds "Theme/ThemePresentConfig_02" to ThemePresentConfig_02 rows. Instance is set only after
 * base.EndInit returns, and each later EndInit call replaces it.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]   
	public class ThemePresentConfig_02Category : ThemeConfigCategory
	{
	    public static ThemePresentConfig_02Category Instance;
		public override Type ConfigType { get { return typeof(ThemePresentConfig_02); } }
		public override string ConfigFile { get { return "Theme/ThemePresentConfig_02"; } }
	    public override void EndInit()
	    {
	        base.EndInit();
	        Instance = this;
	    }
	}
}
