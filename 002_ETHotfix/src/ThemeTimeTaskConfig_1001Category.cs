/*
 * Registers the Theme/ThemeTimeTaskConfig_1001 table with ThemeTimeTaskConfig_1001 rows and
 * publishes itself via the static Instance after base.EndInit.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class ThemeTimeTaskConfig_1001Category : ThemeTaskConfigCategory
	{
		public static ThemeTimeTaskConfig_1001Category Instance;

		public override Type ConfigType { get { return typeof (ThemeTimeTaskConfig_1001); } }

		public override string ConfigFile { get { return "Theme/ThemeTimeTaskConfig_1001"; } }
 
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
