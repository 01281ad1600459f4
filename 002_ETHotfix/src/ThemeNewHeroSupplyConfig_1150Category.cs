/*
 * Binds the table file "Theme/ThemeNewHeroSupplyConfig_1150" to ThemeNewHeroSupplyConfig_1150
 * rows. The loaded category is published through the static Instance after base.EndInit finishes.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]   
	public class ThemeNewHeroSupplyConfig_1150Category : ThemeConfigCategory
	{
	    public static ThemeNewHeroSupplyConfig_1150Category Instance;
		public override Type ConfigType { get { return typeof(ThemeNewHeroSupplyConfig_1150); } }
		public override string ConfigFile { get { return "Theme/ThemeNewHeroSupplyConfig_1150"; } }

	    public override void EndInit()
	    {
	        base.EndInit();
	        Instance = this;
	    }
	}
}
