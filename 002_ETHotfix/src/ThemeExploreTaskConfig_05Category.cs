/*
 * Registers the category that loads the Theme/ThemeExploreTaskConfig_05 table as
 * ThemeExploreTaskConfig_05 rows, and publishes itself through the static Instance once base
 * EndInit finishes.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class ThemeExploreTaskConfig_05Category : ThemeTaskConfigCategory
    {
		public static ThemeExploreTaskConfig_05Category Instance;

		public override Type ConfigType
		{
			get
			{
				return typeof(ThemeExploreTaskConfig_05);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/ThemeExploreTaskConfig_05";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
