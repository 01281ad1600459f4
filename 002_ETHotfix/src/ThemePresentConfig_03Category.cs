/*
 * Ties the table file "Theme/ThemePresentConfig_03" to ThemePresentConfig_03 rows. The category is
 * published through Instance after base.EndInit completes.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]   
	public class ThemePresentConfig_03Category : ThemeConfigCategory
	{
	    public static ThemePresentConfig_03Category Instance;
		public override Type ConfigType { get { return typeof(ThemePresentConfig_03); } }
		public override string ConfigFile { get { return "Theme/ThemePresentConfig_03"; } }
	    public override void EndInit()
	    {
	        base.EndInit();
	        Instance = this;
	    }
	}
}
