/*
 * Loads "Theme/YummyDisplayConfig" as a ThemeAssignConfigCategory of YummyDisplayConfig rows and
 * publishes the category in the static Instance once base.EndInit has finished.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class YummyDisplayConfigCategory : ThemeAssignConfigCategory
	{
		public static YummyDisplayConfigCategory Instance;

		public override System.Type ConfigType { get { return typeof(YummyDisplayConfig); } }
		public override string ConfigFile { get { return "Theme/YummyDisplayConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
