/*
 * Points the theme category loader at Theme/ThemeRedPacketConfig_3200 with
 * ThemeRedPacketConfig_3200 as its row type; Instance is assigned only after base.EndInit returns.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config]
	public class ThemeRedPacketConfig_3200Category : ThemeConfigCategory
	{
		public static ThemeRedPacketConfig_3200Category Instance;
		
		public override Type ConfigType { get { return typeof (ThemeRedPacketConfig_3200); } }
		public override string ConfigFile { get { return "Theme/ThemeRedPacketConfig_3200"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
