/*
 * Names ThemeDailyChargedConfig_1001 as the entry type and gives its resource path.
 */
namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class ThemeDailyChargedConfig_1001Category : ThemeConfigCategory
	{
		public static ThemeDailyChargedConfig_1001Category Instance;

		public override System.Type ConfigType
		{
			get
			{
				return typeof(ThemeDailyChargedConfig_1001);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "Theme/ThemeDailyChargedConfig_1001";
			}
		}
		public override void EndInit()
		{
			base.EndInit();
			// Instance is published only after base.EndInit returns. A later EndInit call replaces
			// it.
			Instance = this;
		}
	}
}
